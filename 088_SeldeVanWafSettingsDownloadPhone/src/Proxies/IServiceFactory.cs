/*
 * Supplies wrapped service proxies for the security, partner data and ESW services, along with a
 * check on whether a binding can be created.
 */
using SybeNiaWcfServiceLibrary;
using Torronix.NAMS.AC.Services.Interface;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;


namespace SeldeVan.Waf.Settings.DownloadPhonebook.Proxies
{
    public interface IServiceFactory
    {
        IService<ISecurityService> GetSecurityService();
        IService<IPartnerDataService> GetPartnerDataService();
        IService<IESWService> GetESWService();
        bool CanCreateBinding();
    }
}
