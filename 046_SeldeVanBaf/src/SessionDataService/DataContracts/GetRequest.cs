using System.Runtime.Serialization;

namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// Provides data format for request used to get value for key used from the cache
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class GetRequest
    {
        /// <summary>
        /// CacheName
        /// </summary>
        [DataMember]
        public string CacheName;

        /// <summary>
        /// Key
        /// </summary>
        [DataMember]
        public string Key;
    }
}
