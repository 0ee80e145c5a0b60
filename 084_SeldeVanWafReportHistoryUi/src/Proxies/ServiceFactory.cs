/*
 * Creates a fresh reporting service client on each call. The client uses a basic HTTP binding
 * built from the named binding configuration stored in application settings, and callers close
 * each client after use.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ReportHistory.Ui.Properties;

namespace SeldeVan.Waf.ReportHistory.Ui.Proxies
{
    public class ServiceFactory : IServiceFactory
    {
        public IService<IReportingService> GetReportingService()
        {
            return new Service<IReportingService>(CreateBasicHttpBinding());
        }

        private static Binding CreateBasicHttpBinding()
        {
            return new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration);
        }
    }
}
