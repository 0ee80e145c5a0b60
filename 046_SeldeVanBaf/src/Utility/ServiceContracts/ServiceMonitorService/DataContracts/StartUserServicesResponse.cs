/*
 * Empty response message contract for the start-user-services operation.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts
{
    [DataContract]
    public class StartUserServicesResponse
    {
    }
}
