/*
 * Declares one accessor for each remote contract: security, connectivity, partner data, client,
 * product, product history, user data, reporting and Vcads session. Each accessor returns that
 * contract wrapped in IService<T>. Because callers see only this interface, another factory can be
 * put in its place without changing them.
 */
using SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;
using SybeNiaWcfServiceLibrary;
using Torronix.VCADSPro.VCUIService.Contract;

namespace SeldeVan.Waf.ConcernReport.Ui.Infrastructure
{
    public interface IServiceFactory
    {
        IService<ISecurityService> GetSecurityService();

        IService<IConnectivityService> GetConnectivityService();

        IService<IPartnerDataService> GetPartnerService();

        IService<IClientService> GetClientService();

        IService<IProductService> GetProductService();

        /// <summary>
        /// Reading and writing product history are separate contracts, so a caller that needs both
        /// must request two services.
        /// </summary>
        IService<IProductHistoryReaderService> GetProductHistoryReaderService();

        IService<IProductHistoryWriterService> GetProductHistoryWriterService();

        IService<IUserDataService> GetUserDataService();

        IService<IReportingService> GetReportingService();

        IService<IVcadsSessionService> GetVcadsSessionService();
    }
}
