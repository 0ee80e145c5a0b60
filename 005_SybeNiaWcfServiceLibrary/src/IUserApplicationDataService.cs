/*
 * WCF contract for fetching one application's profile for a user. The implementing service passes
 * the request's UserID and ApplicationID straight to ApplicationData.GetApplicationProfile and
 * returns the result unchanged.
 */
#region Namespaces

using System;
using System.ServiceModel;
using SybeNia.Common.Entities;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// User Application Data Service Contract
	/// </summary>
	[ServiceContract(Namespace = "http://torronix.com/sybenia/services/UserApplicationDataService")]
	[XmlSerializerFormat()]
	public interface IUserApplicationDataService
	{
		#region IUserApplicationDataService Members

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetApplicationProfile", Action = "http://torronix.com/sybenia/services/UserApplicationDataService/GetApplicationProfile")]
		ApplicationProfile GetApplicationProfile(ApplicationProfileRequest request);
		#endregion
	}
}
