using System;

namespace SeldeVan.Sws.WebServices
{
	/// <summary>
	/// Exception signalling an invalid authentication
	/// </summary>
	[Serializable]
	public class SwsUnauthorizedException : ApplicationException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="faultCode">The fault code returned by the Proxy.
		/// The fault code identify an unauthorized exception.</param>
		/// <param name="faultMessage">The message returned by the Proxy</param>
		public SwsUnauthorizedException(string faultCode, string faultMessage) : base(faultMessage)
		{
			this.faultCode = faultCode;
		}

		/// <summary>
		/// Gets the faul code
		/// </summary>
		public string FaultCode
		{
			get { return faultCode; }
		}
		
		private string faultCode;
	}
}
