using System.Runtime.Serialization;

namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// Provides data format for request used to add a value for a key to the cache
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class AddRequest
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
    
        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value;
    }
}
