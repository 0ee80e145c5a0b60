/*
 * Carries only one Error data member, which must be present, like AddResponse.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class ClearResponse
    {
        [DataMember(IsRequired = true)]
        public Error Error;
    }
}
