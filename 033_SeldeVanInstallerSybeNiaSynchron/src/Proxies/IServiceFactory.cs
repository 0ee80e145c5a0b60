/*
 * Supplies a security-service proxy tied to a callback InstanceContext. UserManager passes itself
 * as that context, so the service can call its ISecurityServiceCallback methods.
 */
using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;

using IContractServiceExtended = SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityServiceExtended;
using ISecurityService = SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService;

namespace SeldeVan.Installer.SybeNiaSynchronization.Proxies
{
    public interface IServiceFactory
    {
		IService<IContractServiceExtended> GetSecurityService(InstanceContext instanceContext);
    }
}
