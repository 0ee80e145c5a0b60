#region Namespaces
using System.ServiceModel;
using SybeNia.Common.Entities;

using SybeNia.Business;
using SybeNiaWcfServiceLibrary.DataContracts;
using SybeNia.Data;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	[ServiceBehavior(Namespace = "http://torronix.com/sybenia/services/Configuration")]
	[XmlSerializerFormat()]
	public class ClientService : IClientService
	{
		#region IClientDataService Members
		/// <summary>
		/// Handles the get client data requests and returns the result.
		/// </summary>
		/// <param name="request">Request</param>
		/// <returns>Response data</returns>
		public ClientInfoResponse GetClient(ClientInfoRequest request)
		{
			MachineInfo machineInfo = new MachineInfo();
			return new ClientInfoResponse { Id = machineInfo.ClientId };
		}
		#endregion
	}	
}
