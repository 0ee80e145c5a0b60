/*
 * A request carrying only a Domain string. CookieResponse, by contrast, carries a cookie name,
 * value and authentication method.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class CookieRequest
    {
        [DataMember]
        public string Domain;
    }
}
