/*
 * Callback contract named by IServiceMonitorExtended, through which the service calls
 * StatusChanged on a client.
 */
using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;

namespace SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService
{
    public interface IServiceMonitorCallback
    {
        /// <summary>
        /// Not one-way, so the service's call waits for the client to return.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        void StatusChanged(ServiceMonitorStatusChangedArgs args);
    }
}
