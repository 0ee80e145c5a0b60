/*
 * Abstracts creation of reporting service clients, which the history view model receives in its
 * constructor.
 */
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.ReportHistory.Ui.Proxies
{
    public interface IServiceFactory
    {
        IService<IReportingService> GetReportingService();
    }
}
