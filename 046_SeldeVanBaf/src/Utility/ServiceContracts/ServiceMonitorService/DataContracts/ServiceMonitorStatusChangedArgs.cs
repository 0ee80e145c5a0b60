/*
 * Data contract that carries the service monitor status reported with a change.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts
{
    [DataContract]
    public class ServiceMonitorStatusChangedArgs
    {
        [DataMember]
        public ServiceMonitorStatus Status { get; set; }
    }
}
