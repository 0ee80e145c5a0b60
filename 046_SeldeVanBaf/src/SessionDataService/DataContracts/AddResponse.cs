using System.Runtime.Serialization;


namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// A response for adding <keys,values> in cache
    /// </summary>
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class AddResponse
    {
        /// <summary>
        /// Error - two(2) errors are possible: ParametersNotProvidedOrExpired($RC=100) or  Unknown($RC=105)
        /// </summary>
        [DataMember(IsRequired = true)]
        public Error Error;
    }
}
