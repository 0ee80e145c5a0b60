/*
 * A reply with a single HasConnectivity flag, which reads false whenever the sender leaves it
 * unset.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/ConnectivityService")]
    public class ConnectivityResponse
    {
        [DataMember]
        public bool HasConnectivity;
    }
}
