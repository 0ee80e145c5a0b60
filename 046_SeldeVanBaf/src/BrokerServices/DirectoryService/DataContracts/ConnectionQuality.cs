/*
 * Online or offline value exchanged as a data contract in the broker namespace and serialized by
 * member name.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    /// <summary>
    /// Codifies a connection quality
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public enum ConnectionQuality
    {
        [EnumMember]
        Online,

        [EnumMember]
        Offline
    }
}
