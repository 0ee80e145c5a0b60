using System;

namespace SeldeVan.Sws.WebServices
{
	/// <summary>
	/// Exception signalling the cookie is not identified as an SWS cookie
	/// </summary>
	[Serializable]
	public class SwsInvalidCookieException : ApplicationException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public SwsInvalidCookieException()
			: base("Invalid cookie name or empty cookie value")
		{
		}
	}
}
