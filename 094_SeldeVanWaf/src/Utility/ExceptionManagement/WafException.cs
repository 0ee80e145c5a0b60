/*
 * Defines a serializable base error derived from ApplicationException whose four constructors hand
 * the message, inner error or serialized state straight to the base class and add no state of
 * their own.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.Utility.ExceptionManagement
{

	#region Base exception

	/// <summary>
	/// The base class for custom exception.
	/// </summary>
	[Serializable]
	public class WafException : ApplicationException
	{
		#region Constructors / Destructor

		public WafException()
		{
		}

		public WafException(string message) : base(message)
		{
		}

		public WafException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public WafException(string message, Exception innerException) : base(message, innerException)
		{
		}
		#endregion
	}


	#endregion
}
