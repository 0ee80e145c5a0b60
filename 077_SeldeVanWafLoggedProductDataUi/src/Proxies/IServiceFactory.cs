/*
 * Contract that hands out wrapped service proxies, with one getter per service. The two
 * subscription getters take an InstanceContext, the WCF object that holds the callback instance
 * for a duplex channel, so progress and status callbacks are delivered to the object it wraps.
 * CanCreateBinding reports whether a binding can be built.
 */
using System.ServiceModel;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.LoggedProductData.Ui.Proxies
{
    public interface IServiceFactory
    {
        IService<IProductService> GetProductService();
        IService<ISecurityService> GetSecurityService();
        IService<IUserAuthorizationService> GetUserAuthorizationService();
        IService<IUserDataService> GetUserDataService();
        IService<IPartnerDataService> GetPartnerDataService();
        IService<IClientService> GetClientService();
        IService<IProductProfileService> GetProductProfileService();
        IService<ILoggedProductData> GetLoggedProductDataService();
        IService<ILoggedProductDataSubscribeProgress> GetLoggedProductDataSubscribeProgressService(InstanceContext callbackInstance);
        IService<ILoggedProductDataSubscribeStatus> GetLoggedProductDataSubscribeStatusService(InstanceContext callbackInstance);
        bool CanCreateBinding();
    }
}
