using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.About.Proxies
{
    public interface IServiceFactory
    {
        IService<ISecurityService> GetSecurityService();

        IService<IUserDataService> GetUserDataService();

        IService<IProductService> GetProductService();
    }
}
