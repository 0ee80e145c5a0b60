/*
 * WCF contract with the single XmlSerializer-formatted operation GetClient, which takes an empty
 * ClientInfoRequest and returns a ClientInfoResponse whose Id is the machine's client ID.
 */
#region Namespaces
using System;
using System.ServiceModel;
using SybeNia.Common.Entities;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// Configuration Service Contract
	/// </summary>
	[ServiceContract(Namespace = "http://torronix.com/sybenia/services/Configuration")]
	[XmlSerializerFormat()]
	public interface IClientService
	{
		[XmlSerializerFormat()]
		[OperationContract(Name = "GetClient", Action = "http://torronix.com/sybenia/services/Configuration/GetClient")]
		ClientInfoResponse GetClient(ClientInfoRequest request);
	}
}
