// Stand-in for Microsoft.Web.Services2.Messaging (WSE 2.0): SoapClient, a SOAP client for one destination; here a
// SoapHttpClientProtocol whose Url is the destination and whose Timeout starts at the shared DefaultTimeout.
using System;
using System.Web.Services.Protocols;

namespace Microsoft.Web.Services2.Messaging
{
	public class SoapClient : SoapHttpClientProtocol
	{
		/// <summary>Timeout in milliseconds given to each client created after it is set.</summary>
		public static int DefaultTimeout = 100000;

		public SoapClient()
		{
			Timeout = DefaultTimeout;
		}

		public SoapClient(Uri destination)
			: this()
		{
			Destination = destination;
		}

		public Uri Destination
		{
			get { return string.IsNullOrEmpty(Url) ? null : new Uri(Url); }
			set { Url = value == null ? null : value.AbsoluteUri; }
		}
	}
}
