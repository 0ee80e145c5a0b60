namespace SeldeVan.Baf.SessionDataService.ServiceContracts
{
	using System.ServiceModel;

	/// <summary>
	/// ISessionDataServiceExtended interface
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/SessionDataService",
		SessionMode = SessionMode.Required, CallbackContract = typeof(ISessionDataServiceCallback))]
	public interface ISessionDataServiceExtended : ISessionDataService
	{
		/// <summary>
		/// Subscribe
		/// </summary>
		/// <returns>true if succeeded</returns>
		[OperationContract(Name = "Subscribe",
			Action = "http://SeldeVan/Baf/SessionDataService/Subscribe")]
		bool Subscribe();

		/// <summary>
		/// Unsubscribe
		/// </summary>
		/// <returns>true if succeeded</returns>
		[OperationContract(Name = "Unsubscribe",
			Action = "http://SeldeVan/Baf/SessionDataService/Unsubscribe")]
		bool Unsubscribe();
	}
}
