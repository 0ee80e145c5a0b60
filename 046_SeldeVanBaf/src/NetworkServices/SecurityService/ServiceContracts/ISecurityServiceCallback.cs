namespace SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts
{
	using System.ServiceModel;
	using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;

	/// <summary>
	/// The callback interface supplied by the Client to the 
	/// Security WCF Service Host so that the host can provide us with events and information.
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService",
		SessionMode = SessionMode.Required,
		CallbackContract = typeof(ISecurityServiceExtended))]
	public interface ISecurityServiceCallback
	{
		/// <summary>
		/// Method invoked when cookie event has been refreshed
		/// </summary>
		/// <param name="cookieRefreshResponse">cookie refresh response</param>
		[OperationContract(Name = "OnCookieRefresh", 
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/OnCookieRefresh",
			IsOneWay = true)]
		void OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse);

		/// <summary>
		/// Method invoked when cookie times out
		/// </summary>
		[OperationContract(Name = "OnCookieTimeout", 
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/OnCookieTimeout",
			IsOneWay = true)]
		void OnCookieTimeout();

		/// <summary>
		/// Method invoked when user has logged in
		/// </summary>
		/// <param name="loginCallbackResponse">login callback response</param>
		[OperationContract(Name = "OnLogin",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/OnLogin",
			IsOneWay = true)]
		void OnLogin(LoginCallbackResponse loginCallbackResponse);

		/// <summary>
		/// Method invoked when user has logged out
		/// </summary>
		[OperationContract(Name = "OnLogout",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/OnLogout",
			IsOneWay = true)]
		void OnLogout();

		/// <summary>
		/// Method invoked when login process finish
		/// </summary>
		/// <param name="result">login result</param>
		[OperationContract(Name = "OnLoginFinished",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/OnLoginFinished",
			IsOneWay = true)]
		void OnLoginFinished(LoginFinishedResult result);
	}
}
