namespace SeldeVan.Baf.SessionDataService.ServiceContracts
{
	using System.ServiceModel;
	using SeldeVan.Baf.SessionDataService.DataContracts;

	/// <summary>
	/// Service definition for session based information (state-independent).
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/SessionDataService")]
	[XmlSerializerFormat]
	public interface ISessionDataService
	{
		/// <summary>
		/// Clear session data
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>clear response</returns>
		[OperationContract(Name = "Clear",
			Action = "http://SeldeVan/Baf/SessionDataService/Clear")]
		ClearResponse Clear(ClearRequest request);

		/// <summary>
		/// Add session data
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>add response</returns>
		[OperationContract(Name = "Add",
			Action = "http://SeldeVan/Baf/SessionDataService/Add")]
		AddResponse Add(AddRequest request);

		/// <summary>
		/// Get session data
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>get response</returns>
		[OperationContract(Name = "Get",
			Action = "http://SeldeVan/Baf/SessionDataService/Get")]
		GetResponse Get(GetRequest request);
	}
}
