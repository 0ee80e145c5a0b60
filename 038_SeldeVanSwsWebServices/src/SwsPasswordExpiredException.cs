using System;

namespace SeldeVan.Sws.WebServices
{
	/// <summary>
	/// Exception signalling the password has expired
	/// </summary>
	[Serializable]
	public class SwsPasswordExpiredException : ApplicationException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="daysToExpiration">days to password expiration</param>
		public SwsPasswordExpiredException(int daysToExpiration) :
			base("Password will expire in " + daysToExpiration + " days")
		{
			this.daysToExpiration = daysToExpiration;
		}

		/// <summary>
		/// days to password expiration
		/// </summary>
		public int DaysToExpiration
		{
			get { return daysToExpiration; }
		}

		private int daysToExpiration;
	}
}
