/*
 * Carries a whole System.Net.Cookie object together with AuthenticationMethod and user id.
 * CookieResponse, by contrast, sends name and value as separate strings.
 */
using System.Net;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class SetCookieRequest
    {
        [DataMember]
        public Cookie Cookie;

        [DataMember]
        public AuthenticationMethod AuthenticationMethod;

        [DataMember]
        public string UserId;
    }
}
