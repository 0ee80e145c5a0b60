/*
 * Declares the two service wrappers, security and partner data, that MainView's ServiceFactory
 * property supplies.
 */
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.SupportInformation.Proxies
{
    public interface IServiceFactory
    {
        IService<ISecurityService> GetSecurityService();

        IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService();
    }
}
