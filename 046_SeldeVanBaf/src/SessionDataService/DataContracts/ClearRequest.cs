using System.Runtime.Serialization;

namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// Provides data format for request used to clear cache
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class ClearRequest
    {
        /// <summary>
        /// Defines the mandatory CacheName parameter value
        /// </summary>
        [DataMember]
        public string CacheName;
     }
}
