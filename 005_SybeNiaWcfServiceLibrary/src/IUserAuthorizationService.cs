/*
 * WCF contract for authorization, synchronization, validation and seed operations, all formatted
 * with XmlSerializer. Every operation has an explicit Name, and all but the two synchronization
 * operations also give an explicit Action. For those two, WCF derives the Action from the contract
 * namespace, contract name and operation Name. The implementing class has no fields and creates
 * fresh business objects on every call, so the service layer keeps no state between operations.
 */
#region Namespaces
using System;
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;
using System.Xml;
using SybeNia.Common.Entities.DataContracts;
#endregion

namespace SybeNiaWcfServiceLibrary
{
	/// <summary>
	/// Authentication Service Contract
	/// </summary>
	[ServiceContract(Namespace = "http://torronix.com/sybenia/services/UserAuthorizationService")]
	[XmlSerializerFormat()]
	public interface IUserAuthorizationService
	{
		[XmlSerializerFormat()]
		[OperationContract(Name = "GetAuthorizationProfile", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/GetAuthorizationProfile")]
		AuthorizationProfile GetAuthorizationProfile(AuthorizationProfileRequest request);

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetApplications", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/GetApplications")]
		Applications GetApplications(ApplicationsRequest request);

		/// <summary>
		/// Returns a raw XmlNode, which the XmlSerializer format writes into the reply as literal
		/// XML.
		/// </summary>
		[XmlSerializerFormat()]
		[OperationContract(Name = "GetNavigationStructure", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/GetNavigationStructure")]
		XmlNode GetNavigationStructure(NavigationStructureRequest request);

		[XmlSerializerFormat()]
		[OperationContract(Name = "ValidateUser", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/ValidateUser")]
		ValidateUserResponse ValidateUser(ValidateUserRequest request);

        /// <summary>
        /// Both SynchronizeUser overloads share one C# name, so they need distinct operation Names
        /// (Synchronize and SynchronizeWithVersion); WCF rejects a contract in which two operations
        /// have the same name.
        /// </summary>
        [XmlSerializerFormat()]
        [OperationContract(Name = "Synchronize")]
        BLStatusCode SynchronizeUser(SynchronizeRequest request);

        /// <summary>
        /// version, databaseTypes and dbVersion may be null, because the one-argument overload
        /// forwards null for all three.
        /// </summary>
        [XmlSerializerFormat()]
        [OperationContract(Name = "SynchronizeWithVersion")]
        BLStatusCode SynchronizeUser(SynchronizeRequest request, string version, DatabaseType[] databaseTypes, string dbVersion);

        /// <summary>
        /// Failures inside validation come back as status values with an error message, not as
        /// faults.
        /// </summary>
        [XmlSerializerFormat()]
        [OperationContract(Name = "ValidateClientOnline", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/ValidateClientOnline")]
		ValidateClientOnlineResponse ValidateClientOnline(ValidateClientOnlineRequest request);

		/// <summary>
		/// Returns an empty string when no SYNC_INTERVAL partner setting exists.
		/// </summary>
		[XmlSerializerFormat()]
		[OperationContract(Name = "GetSynchronizationInterval", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/GetSynchronizationInterval")]
		string GetSynchronizationInterval();

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetSynchronizationDate", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/GetSynchronizationDate")]
		DateTime GetSynchronizationDate();

		/// <summary>
		/// The SeedRequest is handed unchanged to Authorization.SetSeed, and the reply carries no
		/// data.
		/// </summary>
		[XmlSerializerFormat()]
		[OperationContract(Name = "SetSeed", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/SetSeed")]
		VoidResponse SetSeed(SeedRequest request);

		[XmlSerializerFormat()]
		[OperationContract(Name = "GetSeed", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/GetSeed")]
		SeedResponse GetSeed();

		[XmlSerializerFormat()]
		[OperationContract(Name = "SetTechToolReleaseId", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/SetTechToolReleaseId")]
		VoidResponse SetTechToolReleaseId(TechToolReleaseIdRequest request);

		/// <summary>
		/// Takes the DatabaseType value directly as the message parameter, with no request wrapper.
		/// </summary>
		[XmlSerializerFormat()]
		[OperationContract(Name = "GetApciPlusLoginKey", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/GetApciPlusLoginKey")]
		ApciPlusLoginKeyResponse GetApciPlusLoginKey(DatabaseType databaseType);

		/// <summary>
		/// Takes an empty VoidRequest; the implementation clears data through SyncDataAccess.
		/// </summary>
		[XmlSerializerFormat()]
		[OperationContract(Name = "ClearDatabase", Action = "http://torronix.com/sybenia/services/UserAuthorizationService/ClearDatabase")]
		VoidResponse ClearDatabase(VoidRequest request);
	}
}
