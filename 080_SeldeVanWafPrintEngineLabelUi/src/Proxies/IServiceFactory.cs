/*
 * Hands out wrapped clients for the services this tool talks to. As ProductAdapter does, the
 * caller gets a wrapper, calls through its Proxy, and closes it in a finally block when done.
 */
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;
using Torronix.VCADSPro.VCUIService.Contract;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Proxies
{
    public interface IServiceFactory
    {
        IService<IProductHistoryWriterService> GetSessionLogWriterService();
        IService<IProductHistoryReaderService> GetSessionLogReaderService();
        IService<ISecurityService> GetSecurityService();
        IService<IUserDataService> GetUserDataService();
        IService<IPartnerDataService> GetPartnerDataService();
        IService<IClientService> GetClientService();
        IService<IProductService> GetProductService();
        IService<IVcadsEngineLabelService> GetVcadsEngineLabelService();
    }
}
