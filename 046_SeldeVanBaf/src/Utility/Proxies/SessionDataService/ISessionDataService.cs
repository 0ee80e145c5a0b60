namespace SeldeVan.Baf.Utility.Proxies.SessionDataService
{
	using System.CodeDom.Compiler;
	using System.ServiceModel;

	/// <summary>
	/// Service contract interface for SessionDataService
	/// </summary>
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(Namespace = "http://SeldeVan/Baf/SessionDataService",
		ConfigurationName = "SeldeVan.Baf.Utility.Proxies.SessionDataService.ISessionDataService")]
	public interface ISessionDataService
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
	}
}
