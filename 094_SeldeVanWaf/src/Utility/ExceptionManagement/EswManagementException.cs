/*
 * An error answered by the ESW management service, raised to the caller with the service's error.
 */
using System;
using System.Runtime.Serialization;
using SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.Waf.Utility.ExceptionManagement
{
	[Serializable]
	public class EswManagementException : WafException
	{
		public EswManagementException(Error error, string message) : base(message)
		{
			Error = error;
		}

		protected EswManagementException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>The error the ESW management service answered.</summary>
		public Error Error { get; private set; }
	}
}
