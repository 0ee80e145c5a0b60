/*
 * Declares a factory that hands out IService wrappers for the security, user data and partner data
 * services, with one getter for each.
 */
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.LegalInformation.Proxies
{
    public interface IServiceFactory
    {
        IService<ISecurityService> GetSecurityService();
        IService<IUserDataService> GetUserDataService();
        IService<IPartnerDataService> GetPartnerDataService();
    }
}
