using System.Runtime.Serialization;


namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// Provides data format for the response used to for getting value from the cache
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class GetResponse
    {
        /// <summary>
        /// value of specified keys in cache
        /// </summary>
        [DataMember]
        public string Value;

        [DataMember(IsRequired = true)]
        public Error Error;

        public GetResponse()
        {
        }

        public GetResponse(string value)
        {
            Value = value;
        }
    }
}
