/*
 * Wraps the connectivity service behind IConnectivity. HasConnectivity sends a fresh, empty
 * ConnectivityRequest and returns the HasConnectivity flag from the reply, tracing entry and exit.
 */
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;
using SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts;
using SeldeVan.Waf.ConcernReport.Ui.Models;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
    internal sealed class Connectivity: IConnectivity
    {
        private IConnectivityService ConnectivityService { get; set; }

        // --------------------------------------------------------------------
        internal Connectivity(IConnectivityService connectivityService)
        {
            this.ConnectivityService = connectivityService;
        }

        // --------------------------------------------------------------------
        // Interface implementation: IConnectivity
        // --------------------------------------------------------------------
        public bool HasConnectivity()
        {
            // Exceptions from the service are not caught here; the finally block only makes sure
            // the leaving trace is written, and the failure still reaches the caller.
            try
            {
                Tracer.TraceVerboseEntered();
                return this.ConnectivityService.GetConnectivity(new ConnectivityRequest()).HasConnectivity;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
