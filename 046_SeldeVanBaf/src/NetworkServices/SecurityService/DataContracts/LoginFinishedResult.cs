/*
 * Boolean outcomes of a finished login: authentication, synchronization, user store lookup,
 * installation validity and expiry, and client stop. Its DataContract gives no namespace, so the
 * namespace is derived from the CLR namespace.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract]
    public class LoginFinishedResult
    {
        [DataMember]
        public bool IsAuthenticated { get; set; }

        [DataMember]
        public bool IsSychronized { get; set; }

        [DataMember]
        public bool IsFoundInUserStore { get; set; }

        [DataMember]
        public bool IsInstallationValid { get; set; }

        [DataMember]
        public bool IsClientStopped { get; set; }

        [DataMember]
        public bool IsInstallationExpired { get; set; }
    }
}
