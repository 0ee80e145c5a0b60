namespace SeldeVan.Baf.Utility.Proxies.SessionDataService
{
	using System.CodeDom.Compiler;
	using System.ServiceModel;

	/// <summary>
	/// Callbacks contract interface for SessionDataService
	/// </summary>
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	public interface ISessionDataServiceExtendedCallback
	{
		/// <summary>
		/// On session state changed operation.
		/// </summary>
		/// <param name="request">The request.</param>
		[OperationContract(IsOneWay = true,
			Action = "http://SeldeVan/Baf/SessionDataService/OnSessionStateChanged")]
		[XmlSerializerFormat]
		void OnSessionStateChanged(OnSessionStateChanged request);
	}
}
