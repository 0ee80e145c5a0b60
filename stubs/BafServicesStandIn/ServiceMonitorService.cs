// Stand-in for the maker's local service monitor (IServiceMonitorService, IServiceMonitorExtended): the status of the
// services this program hosts (Starting while they open, Online when all are open, Error when one fails, Stopped when
// closed), told to the subscribed clients when it changes. StartUserServices opens again the services that are not
// open (closed or faulted).
using System;
using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;

namespace BafServicesStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ServiceMonitorService : IServiceMonitorExtended
    {
        private readonly SubscriberList<IServiceMonitorCallback> subscribers = new SubscriberList<IServiceMonitorCallback>();
        private readonly Action startServices;
        private volatile ServiceMonitorStatus status = ServiceMonitorStatus.Starting;

        public ServiceMonitorService(Action startServices)
        {
            this.startServices = startServices;
        }

        public ServiceMonitorStatus Status
        {
            get { return status; }
            set
            {
                if (status == value)
                {
                    return;
                }
                status = value;
                subscribers.Trigger(s => s.StatusChanged(new ServiceMonitorStatusChangedArgs { Status = value }));
            }
        }

        public GetCurrentStatusResponse GetCurrentStatus()
        {
            return new GetCurrentStatusResponse { Status = status };
        }

        public StartUserServicesResponse StartUserServices(StartUserServicesRequest request)
        {
            startServices();
            return new StartUserServicesResponse();
        }

        public void Subscribe()
        {
            subscribers.AddCurrent();
        }

        public void UnSubscribe()
        {
            subscribers.RemoveCurrent();
        }
    }
}
