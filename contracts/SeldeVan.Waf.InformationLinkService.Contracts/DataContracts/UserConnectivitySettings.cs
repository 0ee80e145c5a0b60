/*
 * A user's choice of the online or offline version of the information applications, per company, and the
 * requests that read, store and delete those choices.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.InformationLinkService.DataContracts
{
    /// <summary>
    /// One stored choice: UseOffline set to true selects the offline version for the given
    /// CompanyId and UserId pair. Every class here uses the same contract namespace constant, so
    /// changing it changes every serialized name.
    /// </summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class UserConnectivitySettings
    {
        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public bool UseOffline { get; set; }
    }

    /// <summary>
    /// Keyed on UserId alone, so the response list can hold one entry for each company the user has
    /// a setting for.
    /// </summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetUserConnectivitySettingsRequest
    {
        [DataMember]
        public string UserId { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class GetUserConnectivitySettingsResponse
    {
        [DataMember]
        public List<UserConnectivitySettings> UserConnectivitySettingsList { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class InsertUserConnectivitySettingsRequest
    {
        [DataMember]
        public List<UserConnectivitySettings> UserConnectivitySettingsList { get; set; }
    }

    /// <summary>
    /// Has no members, so a returned response carries no data and only shows that the call came
    /// back.
    /// </summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class InsertUserConnectivitySettingsResponse
    {
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class DeleteUserConnectivitySettingsRequest
    {
        [DataMember]
        public string UserId { get; set; }
    }

    [DataContract(Namespace = Namespaces.DataContracts)]
    public class DeleteUserConnectivitySettingsResponse
    {
    }

    /// <summary>
    /// Takes both CompanyId and UserId, which narrows the lookup to one pair, unlike the get and
    /// delete requests that are keyed on the user only.
    /// </summary>
    [DataContract(Namespace = Namespaces.DataContracts)]
    public class UseOfflineSettingRequest
    {
        [DataMember]
        public int CompanyId { get; set; }

        [DataMember]
        public string UserId { get; set; }
    }
}
