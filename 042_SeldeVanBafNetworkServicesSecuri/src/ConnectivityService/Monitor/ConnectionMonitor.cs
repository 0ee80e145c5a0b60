using System.Net.NetworkInformation;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;

namespace SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor
{
    /// <summary>
    /// Tells whether the machine has a network connection (any network interface that is up, loopback aside).
    /// </summary>
    public class ConnectionMonitor : IConnectionMonitor
    {
        public ConnectionState ConnectionState
        {
            get { return NetworkInterface.GetIsNetworkAvailable() ? ConnectionState.Connected : ConnectionState.Disconnected; }
        }
    }
}
