/*
 * Returns an IService typed by a service contract for each service it covers, so callers obtain
 * every one from a single replaceable factory. Only the product status and extended product
 * getters take an InstanceContext, the WCF object hosting the client-side callback handler,
 * because duplex contracts need it to call back into the client; the other nine take no argument.
 */
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Utility;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SybeNiaWcfServiceLibrary;


namespace SeldeVan.Waf.LoggedProductData.Proxies
{
    public interface IServiceFactory
    {
        IService<IProductService> GetProductService();
        IService<IProductServiceStatus> GetProductServiceStatus(InstanceContext instanceContext);
        IService<IProductServiceExtended> GetProductServiceExtended(InstanceContext callbackInstance);
        IService<IProductProfileService> GetProductProfileService();
        IService<ISecurityService> GetSecurityService();
        IService<IUserDataService> GetUserDataService();
        IService<IPartnerDataService> GetPartnerDataService();
        IService<IClientService> GetClientService();
        IService<IUserAuthorizationService> GetUserAuthorizationService();
        IService<IReportingService> GetReportingService();
        IService<IProductHistoryWriterService> GetProductHistoryWriterService();
    }
}
