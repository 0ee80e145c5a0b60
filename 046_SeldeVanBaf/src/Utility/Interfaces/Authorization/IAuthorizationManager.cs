namespace SeldeVan.Baf.Utility.Interfaces.Authorization
{
	using System.Collections.Generic;
	using System.Xml;

	/// <summary>
	/// Authorization manager definition.
	/// </summary>
	public interface IAuthorizationManager
    {
        /// <summary>
        /// Validates user id.
        /// </summary>
        /// <param name="userId">input user id</param>
        /// <returns>validation response</returns>
        ValidationResponse ValidateUserId(string userId);

        /// <summary>
        /// Get user information for the given user id.
        /// </summary>
        /// <param name="userId">input user id</param>
        /// <returns>user information</returns>
        User GetUser(string userId);

        /// <summary>
        /// Get company information for the given user id.
        /// </summary>
        /// <param name="userId">input user id</param>
        /// <returns>company information</returns>
        Company GetCompany(string userId);

        /// <summary>
        /// Get brand information.
        /// </summary>
        /// <returns>brand information</returns>
        BrandingInformation GetBrandingInformation();

        /// <summary>
        /// Get version information.
        /// </summary>
        /// <returns>version information</returns>
        string GetVersion();

        /// <summary>
        ///  Get application links for the given user.
        /// </summary>
        /// <param name="userId">input user id</param>
        /// <returns>application links</returns>
        XmlNode GetApplicationLinks(string userId);

		/// <summary>
		/// Checks the user navigation XML.
		/// </summary>
		/// <param name="node">Node.</param>
		void CheckNavigationXml(XmlNode node);

        /// <summary>
        /// Synchronizes user store for the given user.
        /// </summary>
        /// <param name="userId">input user id</param>
        /// <returns>synchronization status</returns>
        SynchronizationStatusCode SynchronizeUserStore(string userId);

		/// <summary>
		/// Synchronizes user store for the given user.
		/// </summary>
		/// <param name="userId">The user identifier.</param>
		/// <param name="version">The version.</param>
		/// <returns>
		/// SynchronizationStatusCode.
		/// </returns>
		SynchronizationStatusCode SynchronizeUserStore(string userId, string version);

		/// <summary>
		/// Updates the user profile.
		/// </summary>
		/// <param name="userId">Input user id</param>
		/// <param name="primaryLanguage">Selected language 1</param>
		/// <param name="secondaryLanguage">Selected language 2</param>
		/// <param name="unitSystem">Unit system</param>
		void UpdateUserProfile(string userId, string primaryLanguage,
			string secondaryLanguage, string unitSystem);

		/// <summary>
		/// Gets the authentication method.
		/// </summary>
		/// <param name="userId">The user identifier.</param>
		/// <returns>Authentication method</returns>
		AuthenticationMethod GetAuthenticationMethod(string userId);

		/// <summary>
		/// Gets the Link Data for a link
		/// </summary>
		/// <param name="appId">Application id</param>
		/// <returns>A dictionary with data specified by the authorization service</returns>
		Dictionary<string, string> GetLinkData(string appId);

        /// <summary>
        /// Tells if login offline is allowed.
        /// </summary>
        bool IsLoginOfflineAllowed { get; }

        /// <summary>
        /// Tell if user switch is allowed.
        /// </summary>
        bool IsSwitchUserAllowed { get; }
    }
}
