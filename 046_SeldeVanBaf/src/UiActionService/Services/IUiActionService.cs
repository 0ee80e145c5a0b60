namespace SeldeVan.Baf.UiActionService.Services
{
	using System.ServiceModel;

	/// <summary>
	/// IUiActionService interface
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/UiActionService")]
	public interface IUiActionService
	{
		/// <summary>
		/// Connect current user
		/// </summary>
		/// <param name="connectCurrentUserRequest">connect current user request</param>
		/// <returns>connect current user response</returns>
		[OperationContract]
		ConnectCurrentUserResponse ConnectCurrentUser(
			ConnectCurrentUserRequest connectCurrentUserRequest);

		/// <summary>
		/// Disconnect current user
		/// </summary>
		/// <param name="disconnectCurrentUserRequest">disconnect current user request</param>
		/// <returns>disconnect current user response</returns>
		[OperationContract]
		DisconnectCurrentUserResponse DisconnectCurrentUser(
			DisconnectCurrentUserRequest disconnectCurrentUserRequest);

		/// <summary>
		/// Switch user
		/// </summary>
		/// <param name="switchUserRequest">switch user request</param>
		/// <returns>switch user response</returns>
		[OperationContract]
		SwitchUserResponse SwitchUser(
			SwitchUserRequest switchUserRequest);

		/// <summary>
		/// Exit
		/// </summary>
		/// <param name="exitRequest">exit request</param>
		/// <returns>exit response</returns>
		[OperationContract]
		ExitResponse Exit(
			ExitRequest exitRequest);

		/// <summary>
		/// Open business service
		/// </summary>
		/// <param name="openBusinessServiceRequest">open business service request</param>
		/// <returns>open business service response</returns>
		[OperationContract]
		OpenBusinessServiceResponse OpenBusinessService(
			OpenBusinessServiceRequest openBusinessServiceRequest);

		/// <summary>
		/// Close business service
		/// </summary>
		/// <param name="closeBusinessServiceRequest">close business service request</param>
		/// <returns>close business service response</returns>
		[OperationContract]
		CloseBusinessServiceResponse CloseBusinessService(
			CloseBusinessServiceRequest closeBusinessServiceRequest);

		/// <summary>
		/// Set current scope message
		/// </summary>
		/// <param name="setCurrentScopeMessageRequest">set current scope message request</param>
		/// <returns>set current scope message response</returns>
		[OperationContract]
		SetCurrentScopeMessageResponse SetCurrentScopeMessage(
			SetCurrentScopeMessageRequest setCurrentScopeMessageRequest);
	}
}
