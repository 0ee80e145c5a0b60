using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;

namespace SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor
{
    public interface IConnectionMonitor
    {
        ConnectionState ConnectionState { get; }
    }

    public interface IConnectionMonitorFactory
    {
        IConnectionMonitor GetConnectionMonitor();
    }
}
