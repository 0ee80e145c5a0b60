using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.Login.Ui.Proxies
{
    public interface IServiceFactory
    {
        IService<IUserAuthorizationService> GetUserAuthorizationService();

        IService<IPartnerDataService> GetPartnerDataService();

        IService<IClientService> GetClientService();

        IService<IUserDataService> GetUserDataService();

        IService<IProductService> GetProductService();

        IService<ISecurityService> GetCurrentUserId();
    }
}
