/*
 * A reply with a cookie as name and value strings plus an AuthenticationMethod. Unset strings
 * arrive as null.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class CookieResponse
    {
        [DataMember]
        public string CookieName;

        [DataMember]
        public string CookieValue;

        [DataMember]
        public AuthenticationMethod AuthenticationMethod;
    }
}
