/*
 * Carries a replacement cookie for one domain as separate name and value strings, not as a
 * System.Net.Cookie object as SetCookieRequest does.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class CookieRefreshResponse
    {
        [DataMember]
        public string Domain;

        [DataMember]
        public string NewCookieName;

        [DataMember]
        public string NewCookieValue;
    }
}
