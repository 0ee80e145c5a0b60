namespace SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor
{
    public class ConnectionMonitorFactory : IConnectionMonitorFactory
    {
        private static readonly IConnectionMonitor Monitor = new ConnectionMonitor();

        public IConnectionMonitor GetConnectionMonitor()
        {
            return Monitor;
        }
    }
}
