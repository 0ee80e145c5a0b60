/*
 * Creates a new proxy wrapper on each request, giving each one its own BasicHttpBinding built from
 * the binding configuration named in the application settings. The product service alone can be
 * wrapped through Enterprise Library Policy Injection, controlled by a settings flag; the others
 * are always created directly. Because each call returns a fresh instance, the caller owns the
 * wrapper and closes it.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;


using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.BComService.Proxies
{
    public class ServiceFactory : IServiceFactory
    {
        public ServiceFactory()
        {
        }

        /// <summary>
        /// GetSecurityService - Returns the SecurityService interface for use.
        /// </summary>
        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// GetUserDataService - Returns the UserDataService interface for use.
        /// </summary>
        public IService<SybeNiaWcfServiceLibrary.IUserDataService> GetUserDataService()
        {
            return new Service<SybeNiaWcfServiceLibrary.IUserDataService>(CreateBasicHttpBinding());
        }

        public IService<SybeNiaWcfServiceLibrary.IClientService> GetClientService()
        {
            return new Service<SybeNiaWcfServiceLibrary.IClientService>(CreateBasicHttpBinding());
        }

        public IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService()
        {
            return new Service<SybeNiaWcfServiceLibrary.IPartnerDataService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// GetProductService - Returns the ProductService interface for use.
        /// </summary>
        public IService<SeldeVan.Waf.ProductService.Services.IProductService> GetProductService()
        {
            // When UsePolicyInjection is true, PolicyInjection.Create builds the Service instance
            // with the binding as its constructor argument and returns it behind the IService
            // interface, so configured policies can intercept its calls. Otherwise a plain
            // instance is returned.
            if (SeldeVan.Waf.BComService.Properties.Settings.Default.UsePolicyInjection)
            {
                return PolicyInjection.Create<Service<SeldeVan.Waf.ProductService.Services.IProductService>, IService<SeldeVan.Waf.ProductService.Services.IProductService>>(CreateBasicHttpBinding());
            }
            else
            {
                return new Service<SeldeVan.Waf.ProductService.Services.IProductService>(CreateBasicHttpBinding());
            }
        }
        public IService<IProductProfileService> GetProductProfileService()
        {
            return new Service<SeldeVan.Waf.ProductProfileService.Services.IProductProfileService>(CreateBasicHttpBinding());
        }

        private Binding CreateBasicHttpBinding()
        {
            // The string passed to BasicHttpBinding names a binding configuration in the config
            // file, not an address, and the same name serves every service here.
            return new BasicHttpBinding(SeldeVan.Waf.BComService.Properties.Settings.Default.BasicHttpBindingConfiguration);
        }
    }
}
