/*
 * A reply with hashed user information as a byte array, which the serializer writes
 * base64-encoded, plus an Error that is not marked required.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class SecureUserInformationResponse
    {
        [DataMember]
        public byte[] HashedInformation { get; set; }

        [DataMember]
        public Error Error { get; set; }
    }
}
