/*
 * Data contract that returns the service monitor's current status to the caller.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts
{
    [DataContract]
    public class GetCurrentStatusResponse
    {
        [DataMember]
        public ServiceMonitorStatus Status { get; set; }
    }
}
