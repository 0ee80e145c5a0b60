/*
 * A login request carrying user id, password and AuthenticationMethod as three independent
 * members, none of them marked required.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class LoginRequest
    {
        [DataMember]
        public string UserID;

        [DataMember]
        public string Password;

        [DataMember]
        public AuthenticationMethod AuthenticationMethod;
    }
}
