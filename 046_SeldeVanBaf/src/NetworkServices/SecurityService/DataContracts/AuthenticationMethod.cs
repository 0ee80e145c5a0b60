/*
 * Authentication method data contract. Values start at 1, so an uninitialized field holds 0, which
 * matches no named member.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    /// <summary>
    /// Enumerates the available authentication methods
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public enum AuthenticationMethod
    {
        [EnumMember]
        StaticPassword = 1,

        [EnumMember]
        Digipass = 2,

        // Other names the service and its callers give the same methods (sent under the names above).
        Password = StaticPassword,
        DigiPass = Digipass,
        WDO_NT = Digipass,
        OneTimePassword = Digipass
    }
}
