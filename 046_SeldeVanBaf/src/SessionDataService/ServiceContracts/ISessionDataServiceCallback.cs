namespace SeldeVan.Baf.SessionDataService.ServiceContracts
{
	using System.ServiceModel;
	using SeldeVan.Baf.SessionDataService.DataContracts;

	/// <summary>
	/// ISessionDataServiceCallback interface.
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/SessionDataService",
		SessionMode = SessionMode.Required, CallbackContract = typeof(ISessionDataServiceExtended))]
	public interface ISessionDataServiceCallback
	{
		/// <summary>
		/// Called when the session data have changed
		/// </summary>
		/// <param name="sessionStateChanged">whether the session state changed.</param>
		[OperationContract(Name = "OnSessionStateChanged",
			Action = "http://SeldeVan/Baf/SessionDataService/OnSessionStateChanged",
			IsOneWay = true)]
		void OnSessionStateChanged(SessionStateChanged sessionStateChanged);
	}
}
