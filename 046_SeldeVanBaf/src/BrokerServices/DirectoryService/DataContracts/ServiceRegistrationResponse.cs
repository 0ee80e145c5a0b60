/*
 * A registration reply that adds nothing to Response, so its only content is the inherited Error.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public class ServiceRegistrationResponse : Response
    {
    }
}
