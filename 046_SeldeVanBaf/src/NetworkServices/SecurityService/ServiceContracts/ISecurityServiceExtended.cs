namespace SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts
{
	using System.ServiceModel;
	using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;

	/// <summary>
	/// Service contract of SecurityService.
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService",
		SessionMode = SessionMode.Required,
		CallbackContract = typeof(ISecurityServiceCallback))]
	public interface ISecurityServiceExtended : ISecurityService
	{
		/// <summary>
		/// Use this for changing password.
		/// </summary>
		/// <param name="changePasswordRequest">change password request</param>
		/// <returns>password change response</returns>
		[OperationContract(Name = "ChangePassword",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/ChangePassword")]
		PasswordChangeResponse ChangePassword(
			PasswordChangeRequest changePasswordRequest);

		/// <summary>
		/// Get the domains where the login cookie will be distributed
		/// </summary>
		/// <param name="cookieDomainsRequest">cookie domains request</param>
		/// <returns>cookie domains response</returns>
		[OperationContract(Name = "GetCookieDomains",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/GetCookieDomains")]
		CookieDomainsResponse GetCookieDomains(
			CookieDomainsRequest cookieDomainsRequest);

		/// <summary>
		/// Get URL for a specific application without restrictions.
		/// </summary>
		/// <param name="unprotectedUrlRequest">unprotected URL request</param>
		/// <returns>unprotected URL response</returns>
		[OperationContract(Name = "GetUnprotectedUrl",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/GetUnprotectedUrl")]
		UnprotectedUrlResponse GetUnprotectedUrl(
			UnprotectedUrlRequest unprotectedUrlRequest);

		/// <summary>
		/// Invoked to request secure user info.
		/// </summary>
		/// <param name="secureUserInformationRequest">secure user information request</param>
		/// <returns>secure user information response</returns>
		[OperationContract(Name = "GetSecureUserInformation",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/GetSecureUserInformation")]
		SecureUserInformationResponse GetSecureUserInformation(
			SecureUserInformationRequest secureUserInformationRequest);

		/// <summary>
		/// Invoked to subscribe for callbacks on authentication information
		/// </summary>
		/// <returns>a boolean flag indicating if the subscription was successful or not.</returns>
		[OperationContract(Name = "Subscribe",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/Subscribe")]
		bool Subscribe();

		/// <summary>
		/// Invoked to unsubscribe for callbacks on authentication information
		/// </summary>
		/// <returns>a boolean flag indicating if the subscription was successful or not.</returns>
		[OperationContract(Name = "Unsubscribe",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/Unsubscribe")]
		bool Unsubscribe();
	}
}
