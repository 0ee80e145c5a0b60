// Stand-in for the maker's local connectivity service (IConnectivityService, IConnectivityServiceExtended): whether
// the workshop computer has network connectivity, a state held here (the Online setting at start, then changed at
// the console), told to the subscribed clients when it changes. It is also the connection monitor of the security
// service's facade (042), so that IsOnlineAndConnected reports the same state.
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;
using SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor;
using SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts;

namespace BafServicesStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ConnectivityService : IConnectivityServiceExtended, IConnectionMonitorFactory, IConnectionMonitor
    {
        private readonly SubscriberList<IConnectivityServiceCallback> subscribers = new SubscriberList<IConnectivityServiceCallback>();
        private readonly object locker = new object();
        private volatile bool hasConnectivity;

        public ConnectivityService(bool online)
        {
            hasConnectivity = online;
        }

        public bool HasConnectivity
        {
            get { return hasConnectivity; }
        }

        public ConnectionState ConnectionState
        {
            get { return hasConnectivity ? ConnectionState.OnLine : ConnectionState.OffLine; }
        }

        public IConnectionMonitor GetConnectionMonitor()
        {
            return this;
        }

        public void SetConnectivity(bool online)
        {
            ConnectionState original;
            lock (locker)
            {
                if (hasConnectivity == online)
                {
                    return;
                }
                original = hasConnectivity ? ConnectionState.OnLine : ConnectionState.OffLine;
                hasConnectivity = online;
            }

            var changed = new ConnectionStateChanged
            {
                CurrentlyHavingNetworkConnection = online,
                CurrentState = online ? ConnectionState.OnLine : ConnectionState.OffLine,
                OriginalState = original
            };
            subscribers.Trigger(s => s.OnConnectivityChanged(changed));
        }

        public ConnectivityResponse GetConnectivity(ConnectivityRequest request)
        {
            return new ConnectivityResponse { HasConnectivity = hasConnectivity };
        }

        public bool Subscribe()
        {
            subscribers.AddCurrent();
            return true;
        }

        public bool Unsubscribe()
        {
            return subscribers.RemoveCurrent();
        }
    }
}
