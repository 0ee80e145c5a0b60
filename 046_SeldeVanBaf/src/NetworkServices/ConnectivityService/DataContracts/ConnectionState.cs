/*
 * Connection state data contract. Unknown is -1, so an uninitialized field holds 0 and reads as
 * OffLine rather than Unknown.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts
{
    /// <summary>
    /// A codification for the client connection state
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/ConnectivityService")]
    public enum ConnectionState
    {
        [EnumMember]
        OffLine = 0,

        [EnumMember]
        OnLine = 1,

        [EnumMember]
        Unknown = -1,

        // Other names the callers give the same states (sent under the names above).
        Connected = OnLine,
        WithConnectivity = OnLine,
        Disconnected = OffLine
    }
}
