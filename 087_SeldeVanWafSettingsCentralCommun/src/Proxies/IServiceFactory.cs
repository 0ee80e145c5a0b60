/*
 * Hands out service wrappers for the security, partner data and ESW contracts, and reports whether
 * the binding they need can be built.
 */
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Proxies
{
    public interface IServiceFactory
    {
        IService<ISecurityService> GetSecurityService();

        IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService();

        IService<Torronix.NAMS.AC.Services.Interface.IESWService> GetESWService();

        bool CanCreateBinding();
    }
}
