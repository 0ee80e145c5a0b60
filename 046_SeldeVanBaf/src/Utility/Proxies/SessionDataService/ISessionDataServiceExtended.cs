namespace SeldeVan.Baf.Utility.Proxies.SessionDataService
{
	using System.CodeDom.Compiler;
	using System.ServiceModel;

	/// <summary>
	/// Service contract interface for SessionDataService
	/// </summary>
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(Namespace = "http://SeldeVan/Baf/SessionDataService",
		ConfigurationName = "SeldeVan.Baf.Utility.Proxies.SessionDataService.ISessionDataServiceExtended", 
		CallbackContract = typeof(ISessionDataServiceExtendedCallback), SessionMode = SessionMode.Required)]
	public interface ISessionDataServiceExtended
	{
		/// <summary>
		/// Clear operation.
		/// </summary>
		/// <param name="request">The clear request.</param>
		/// <returns>Clear response.</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/SessionDataService/Clear",
			ReplyAction = "http://SeldeVan/Baf/SessionDataService/ISessionDataService/ClearResponse")]
		[XmlSerializerFormat]
		ClearResponse Clear(ClearRequest request);

		/// <summary>
		/// Add operation.
		/// </summary>
		/// <param name="request">The add request.</param>
		/// <returns>Add response.</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/SessionDataService/Add",
			ReplyAction = "http://SeldeVan/Baf/SessionDataService/ISessionDataService/AddResponse")]
		[XmlSerializerFormat]
		AddResponse Add(AddRequest request);

		/// <summary>
		/// Get operation.
		/// </summary>
		/// <param name="request">The get request.</param>
		/// <returns>Get response.</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/SessionDataService/Get",
			ReplyAction = "http://SeldeVan/Baf/SessionDataService/ISessionDataService/GetResponse")]
		[XmlSerializerFormat]
		GetResponse Get(GetRequest request);

		/// <summary>
		/// Subscribe operation.
		/// </summary>
		/// <returns>Subscribe response.</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/SessionDataService/Subscribe",
			ReplyAction = "http://SeldeVan/Baf/SessionDataService/ISessionDataServiceExtended/SubscribeResponse")]
		[XmlSerializerFormat]
        bool Subscribe();

		/// <summary>
		/// Unsubscribe operation.
		/// </summary>
		/// <returns>Unsubscribe response.</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/SessionDataService/Unsubscribe",
			ReplyAction = "http://SeldeVan/Baf/SessionDataService/ISessionDataServiceExtended/UnsubscribeResponse")]
		[XmlSerializerFormat]
		bool Unsubscribe();
	}
}
