/*
 * Declares a factory that returns wrapped service clients for user data, partner data, security,
 * information links and user data updates.
 */
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.InformationLinkService.Services;

namespace SeldeVan.Waf.Settings.PersonalSettings.Proxies
{
    public interface IServiceFactory
    {
        IService<IUserDataService> GetUserDataService();
        IService<IPartnerDataService> GetPartnerDataService();
        IService<ISecurityService> GetSecurityService();
        IService<IInformationLinkService> GetInformationLinkService();
        IService<IUpdateUserDataService> GetUpdateUserDataService();
        /// <summary>
        /// Boolean check for creating a binding, kept separate from the five service getters.
        /// </summary>
        bool CanCreateBinding();
    }
}
