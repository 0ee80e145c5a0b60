/*
 * A reply with the resulting LoginMode and a required Error element, which is present on the wire
 * even when null.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
    public class LogOffResponse
    {
        [DataMember]
        public LoginMode LoginMode;

        [DataMember(IsRequired = true)]
        public Error Error;
    }
}
