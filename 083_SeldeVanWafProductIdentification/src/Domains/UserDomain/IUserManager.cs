using System.Collections.Generic;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain
{
	/// <summary>Interface for user manager.</summary>
	public interface IUserManager
	{
		#region Properties
		User CurrentUser { get; }
		#endregion // Properties

		#region Methods
		/// <summary>Gets indicator "User is online and connected to the central system" value.</summary>
		bool IsOnlineAndConnected();
	    bool IsLoggedinOnline();

        /// <summary>Get partner by connecting to the central system using the Code of the supplied User to produce the call parameter.</summary>
        /// <returns>Partner.</returns>
        Partner GetPartner();

	    /// <summary>Gets the none dlr models.</summary>
		/// <returns>None DLR models.</returns>
		IList<string> GetNoneDlrModels();

		/// <summary>Gets the authorized business areas for current user.</summary>
		/// <returns>Authorized business areas.</returns>
		IList<string> GetAuthorizedBusinessAreas();

		/// <summary>
		/// Determines whether is authorized to check for campaigns for specified business area.
		/// </summary>
		/// <returns><c>true</c> if this instance is authorized to check for campaigns; otherwise, <c>false</c>.</returns>
		bool IsAuthorizedToCheckCampaigns(string businessArea);

		/// <summary>
		/// Determines whether user is authorized to perform resubscription for remote software download.
		/// </summary>
		/// <returns><c>true</c> if this instance is authorized to recall RSWD; otherwise, <c>false</c>.</returns>
		bool IsAuthorizedToRecallRemoteSoftwareDownload(string businessArea);
		#endregion // Methods
	}
}
