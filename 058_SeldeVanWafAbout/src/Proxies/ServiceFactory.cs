/*
 * Creates client proxies for the security, user data and product services. Each call builds a new
 * Service wrapper over a fresh BasicHttpBinding, using the binding configuration named in
 * settings. When the UsePolicyInjection setting is true, the proxy is created through Enterprise
 * Library Policy Injection so configured call handlers wrap it; otherwise it is created directly.
 * Callers get the same IService interface either way.
 */
using System.ServiceModel.Channels;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.About.Proxies
{
    public class ServiceFactory : IServiceFactory
    {
        #region Construction
        public ServiceFactory()
        {
        }
        #endregion

        #region Methods

        public IService<ISecurityService> GetSecurityService()
        {
            IService<ISecurityService> service;
            
            // The setting is read on every call, so a changed value affects only proxies created
            // afterwards.
            if (Properties.Settings.Default.UsePolicyInjection)
            {
                service = Microsoft.Practices.EnterpriseLibrary.PolicyInjection.PolicyInjection.Create<Service<ISecurityService>, IService<ISecurityService>>(CreateBasicHttpBinding());
            }
            else
            {
                service = new Service<ISecurityService>(CreateBasicHttpBinding());
            }

            return service;
        }

        public IService<IUserDataService> GetUserDataService()
        {
            IService<IUserDataService> service;

            if (Properties.Settings.Default.UsePolicyInjection)
            {
                service = Microsoft.Practices.EnterpriseLibrary.PolicyInjection.PolicyInjection.Create<Service<IUserDataService>, IService<IUserDataService>>(CreateBasicHttpBinding());
            }
            else
            {
                service = new Service<IUserDataService>(CreateBasicHttpBinding());
            }

            return service;

        }

        public IService<IProductService> GetProductService()
        {
            IService<IProductService> service;

            if (Properties.Settings.Default.UsePolicyInjection)
            {
                service = Microsoft.Practices.EnterpriseLibrary.PolicyInjection.PolicyInjection.Create<Service<IProductService>, IService<IProductService>>(CreateBasicHttpBinding());
            }
            else
            {
                service = new Service<IProductService>(CreateBasicHttpBinding());
            }

            return service;

        }

        /// <summary>
        /// The setting holds the name of a binding configuration, which the BasicHttpBinding
        /// constructor resolves from the application's configuration; an unknown name makes it
        /// throw.
        /// </summary>
        private Binding CreateBasicHttpBinding()
        {
            return new System.ServiceModel.BasicHttpBinding(Properties.Settings.Default.BasicHttpBindingConfiguration);
        }

        #endregion
    }
}
