/*
 * Hands out wrapped proxies for the security, user data and reporting services. Callers reach the
 * contract through Proxy and must close each wrapper themselves, as ReportingServiceManager does
 * in its finally blocks.
 */
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

// ReSharper disable once CheckNamespace
namespace SeldeVan.Waf.ReportingService.Ui.Proxies
{
    /// <summary>
    /// Creates the proxies of the used services
    /// </summary>
    public interface IServiceFactory
    {
        IService<ISecurityService> GetSecurityService();

        IService<IUserDataService> GetUserDataService();

        IService<IReportingService> GetReportingService();
    }
}
