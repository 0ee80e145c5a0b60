/*
 * Creates security-service proxies over a named-pipe binding. The binding is built from the
 * configuration entry named by the NetNamedPipeBindingConfiguration setting ("NetNamedPipeBinding"
 * by default), so the binding details come from the application's config file.
 */
namespace SeldeVan.Installer.SybeNiaSynchronization.Proxies {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using IContractServiceExtended = SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityServiceExtended;    
    using SeldeVan.Installer.SybeNiaSynchronization.Properties;

	public class ServiceFactory : IServiceFactory
	{
		public IService<IContractServiceExtended> GetSecurityService(InstanceContext instanceContext)
		{
			// Each call returns a new Service wrapper, and UserManager closes it after every
			// single request.
			return new Service<IContractServiceExtended>(CreateNetNamedPipeBinding(), instanceContext);
		}

		private Binding CreateNetNamedPipeBinding()
		{
			return new NetNamedPipeBinding(Settings.Default.NetNamedPipeBindingConfiguration);
		}
	}
}
