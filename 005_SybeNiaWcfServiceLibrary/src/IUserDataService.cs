/*
 * WCF contract for reading user data through UserData. It returns a user's profile by UserID, the
 * user category matrix as a string, and a user ID looked up from an email address.
 * GetUserCategoryMatrix takes an empty VoidRequest because it needs no input.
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
	[ServiceContract(Namespace = "http://torronix.com/sybenia/services/UserDataService")]
	[XmlSerializerFormat()]
	public interface IUserDataService
	{
		[XmlSerializerFormat()]
		[OperationContract(Name = "GetUserProfile", Action = "http://torronix.com/sybenia/services/UserDataService/GetUserProfile")]
		UserProfile GetUserProfile(UserProfileRequest request);

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetUserCategoryMatrix", Action = "http://torronix.com/sybenia/services/UserDataService/GetUserCategoryMatrix")]
		string GetUserCategoryMatrix(VoidRequest request);

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetUserId", Action = "http://torronix.com/sybenia/services/UserDataService/GetUserId")]
		BLUserIdReponse GetUserId(BLUserIdRequest request);
	}
}
