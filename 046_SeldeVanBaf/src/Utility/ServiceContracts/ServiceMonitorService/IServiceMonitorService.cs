/*
 * Request-reply monitor contract for reading the current status or starting user services, with
 * sessions allowed but not required.
 */
using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;

namespace SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService
{
    [ServiceContract(Namespace = "http://SeldeVan/Baf/ServiceMonitorService", SessionMode = SessionMode.Allowed)]
    public interface IServiceMonitorService
    {
        [OperationContract]
        GetCurrentStatusResponse GetCurrentStatus();

        [OperationContract]
        StartUserServicesResponse StartUserServices(StartUserServicesRequest request);
    }
}
