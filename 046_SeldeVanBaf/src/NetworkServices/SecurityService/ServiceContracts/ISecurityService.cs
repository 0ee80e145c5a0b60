namespace SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts
{
	using System.ServiceModel;
	using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;

	/// <summary>
	/// Service contract of SecurityService.
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService",
		SessionMode = SessionMode.Allowed)]
	public interface ISecurityService
	{
		/// <summary>
		/// Get user id.
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>user id</returns>
		[OperationContract(Name = "GetCurrentUserId",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/GetCurrentUserId")]
		UserIdResponse GetCurrentUserId(
			UserIdRequest request);

		/// <summary>
		/// Get current login mode
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>current login mode</returns>
		[OperationContract(Name = "GetCurrentLoginMode",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/GetCurrentLoginMode")]
		LoginModeResponse GetCurrentLoginMode(
			LoginModeRequest request);

		/// <summary>
		/// Determines if connected to Network Services.
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>true if Authentication has access to all its dependencies</returns>
		[OperationContract(Name = "IsOnlineAndConnected",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/IsOnlineAndConnected")]
		OnlineAndConnectedResponse IsOnlineAndConnected(
			OnlineAndConnectedRequest request);

		/// <summary>
		///Get the authentication token/cookie from the service.
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>authentication cookie</returns>
		[OperationContract(Name = "GetAuthenticationCookie",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/GetAuthenticationCookie")]
		CookieResponse GetAuthenticationCookie(CookieRequest request);

		/// <summary>
		/// Set the authentication cookie.
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>set authentication cookie response</returns>
		[OperationContract(Name = "SetAuthenticationCookie",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/SetAuthenticationCookie")]
		SetCookieResponse SetAuthenticationCookie(SetCookieRequest request);

		/// <summary>
		/// The method will perform the authentication related user login. If there is an asynchronous
		/// activity then it will return immediately, otherwise the callback will be invoked.
		/// </summary>
		/// <param name="loginRequest">request</param>
		/// <returns>login response</returns>
		[OperationContract(Name = "LoginOnline",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/LoginOnline")]
		LoginResponse LoginOnline(LoginRequest loginRequest);

		/// <summary>
		/// The method will perform the authentication related user login. If there is an asynchronous
		/// activity then it will return immediately, otherwise the callback will be invoked.
		/// </summary>
		/// <param name="loginRequest">request</param>
		/// <returns>login response</returns>
		[OperationContract(Name = "LoginOffline",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/LoginOffline")]
		LoginResponse LoginOffline(LoginRequest loginRequest);

		/// <summary>
		/// Inform if login is finished
		/// </summary>
		/// <param name="result">login result</param>
		[OperationContract(Name = "LoginFinished",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/LoginFinished")]
		void LoginFinished(LoginFinishedResult result);

		/// <summary>
		/// Invoked when a user logs off.
		/// </summary>
		/// <param name="logOffRequest">request</param>
		/// <returns>logoff response</returns>
		[OperationContract(Name = "DoLogOff",
			Action = "http://SeldeVan/Baf/NetworkServices/SecurityService/DoLogOff")]
		LogOffResponse DoLogOff(LogOffRequest logOffRequest);
	}
}
