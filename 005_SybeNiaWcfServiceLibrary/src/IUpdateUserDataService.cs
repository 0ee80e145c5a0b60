/*
 * WCF contract with one operation, which takes a whole UserProfile as its message and returns an
 * empty VoidResponse after handing the profile to UserData.UpdateProfile.
 */
#region Namespaces
using System;
using System.ServiceModel;
using SybeNia.Common.Entities;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// Data Service Contract
	/// </summary>
	[ServiceContract(Namespace = "http://torronix.com/sybenia/services/UpdateUserDataService")]
	[XmlSerializerFormat()]
	public interface IUpdateUserDataService
	{
		[XmlSerializerFormat()]
		[OperationContract(Name = "UpdateUserProfile", Action = "http://torronix.com/sybenia/services/UpdateUserDataService/UpdateUserProfile")]
		VoidResponse UpdateUserProfile(UserProfile profile);
	}
}
