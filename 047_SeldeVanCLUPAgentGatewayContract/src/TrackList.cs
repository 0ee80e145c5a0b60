using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// List of update tracks
    /// </summary>
    [CollectionDataContract(Namespace = Constants.Namespace, ItemName = "TrackList")]
    public class TrackList : List<Track>
    {
    }
}
