/*
 * Declares the factory through which BComManager obtains a remote proxy for each downstream
 * service, one method per service. Each method returns an IService wrapper whose Proxy makes the
 * call and which the caller closes after use.
 */
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;

using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.BComService.Proxies
{
    public interface IServiceFactory
    {
        IService<IProductService> GetProductService();
        IService<ISecurityService> GetSecurityService();
        IService<SybeNiaWcfServiceLibrary.IUserDataService> GetUserDataService();
        IService<SybeNiaWcfServiceLibrary.IClientService> GetClientService();        
        IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService();

        IService<IProductProfileService> GetProductProfileService();
    }
}
