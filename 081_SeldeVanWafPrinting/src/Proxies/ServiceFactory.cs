/*
 * Creates a new WCF service wrapper for each local service on every call, all over a
 * BasicHttpBinding built from the binding configuration named in the settings. Callers own each
 * returned wrapper and close it after use. When that setting is on, only the product service is
 * also wrapped by policy injection.
 */
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.Printing.Proxies
{
	public class ServiceFactory : IServiceFactory
	{
		public IService<SybeNiaWcfServiceLibrary.IUserAuthorizationService> GetUserAuthorizationService()
		{
			return new Service<SybeNiaWcfServiceLibrary.IUserAuthorizationService>(CreateBasicHttpBinding());
		}

		public IService<IProductService> GetProductService()
		{
			if (Properties.Settings.Default.UsePolicyInjection)
			{
				// The binding is passed as a constructor argument to the intercepted Service type,
				// so both branches use the same binding configuration.
				return Microsoft.Practices.EnterpriseLibrary.PolicyInjection.PolicyInjection.Create<Service<IProductService>, IService<IProductService>>(CreateBasicHttpBinding());
			}
			else
			{
				return new Service<IProductService>(CreateBasicHttpBinding());
			}
		}

		public IService<ISecurityService> GetSecurityService()
		{
			return new Service<ISecurityService>(CreateBasicHttpBinding());
		}

		public IService<SybeNiaWcfServiceLibrary.IUserDataService> GetUserDataService()
		{
			return new Service<SybeNiaWcfServiceLibrary.IUserDataService>(CreateBasicHttpBinding());
		}

		public IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService()
		{
			return new Service<SybeNiaWcfServiceLibrary.IPartnerDataService>(CreateBasicHttpBinding());
		}

		public IService<SybeNiaWcfServiceLibrary.IClientService> GetClientService()
		{
			return new Service<SybeNiaWcfServiceLibrary.IClientService>(CreateBasicHttpBinding());
		}

		public IService<IProductHistoryReaderService> GetProductHistoryReaderService()
		{
			return new Service<IProductHistoryReaderService>(CreateBasicHttpBinding());
		}

		private System.ServiceModel.Channels.Binding CreateBasicHttpBinding()
		{
			// This BasicHttpBinding constructor takes the named binding section from the
			// application configuration, so binding settings come from config, not from code.
			return new BasicHttpBinding(Printing.Properties.Settings.Default.BasicHttpBindingConfiguration);
		}
	}
}
