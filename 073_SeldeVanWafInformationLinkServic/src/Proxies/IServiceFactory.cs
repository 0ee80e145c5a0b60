using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.UiActionService.Services;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;
using SybeNiaWcfServiceLibrary;

namespace SeldeVan.Waf.InformationLinkService.Proxies
{
    /// <summary>
    /// Creates the clients of the services the information link service uses.
    /// </summary>
    public interface IServiceFactory
    {
        IService<IUserDataService> GetUserDataService();
        IService<IPartnerDataService> GetPartnerDataService();
        IService<IUserAuthorizationService> GetUserAuthorizationService();
        IService<IClientService> GetClientService();
        IService<ISecurityService> GetSecurityService();
        IService<IProductService> GetProductService();
        IService<IUiActionService> GetUiActionService();
    }
}
