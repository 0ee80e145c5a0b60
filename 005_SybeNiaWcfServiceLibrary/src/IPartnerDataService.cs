/*
 * WCF contract for reading partner data, with XmlSerializer formatting at both contract and
 * operation level. All three operations take the same PartnerRequest and return a partner profile,
 * settings or business areas. The shown implementation reads none of the request fields and gets
 * every result from a new PartnerData.
 */
#region Namespaces
using System;
using System.ServiceModel;
using SybeNia.Common.Entities;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// Partner Data Service Contract
	/// </summary>
	[ServiceContract(Namespace = "http://torronix.com/sybenia/services/PartnerDataService")]
	[XmlSerializerFormat()]
	public interface IPartnerDataService
	{
		[XmlSerializerFormat()]
		[OperationContract(Name = "GetPartnerProfile", Action = "http://torronix.com/sybenia/services/PartnerDataService/GetPartnerProfile")]
		PartnerProfile GetPartnerProfile(PartnerRequest request);

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetPartnerSettings", Action = "http://torronix.com/sybenia/services/PartnerDataService/GetPartnerSettings")]
		PartnerSettings GetPartnerSettings(PartnerRequest request);

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetBusinessAreas", Action = "http://torronix.com/sybenia/services/PartnerDataService/GetBusinessAreas")]
		BusinessAreas GetBusinessAreas(PartnerRequest request);
	}
}
