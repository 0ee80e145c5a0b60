using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.UiActionService.Services;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.InformationLinkService.Properties;

namespace SeldeVan.Waf.InformationLinkService.Proxies
{
    /// <summary>
    /// Creates the service clients, each with a basic http binding.
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {

        /// <summary>
        /// Gets the user data service.
        /// </summary>
        /// <returns></returns>
        public IService<IUserDataService> GetUserDataService()
        {
            return new Service<IUserDataService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the partner data service.
        /// </summary>
        /// <returns></returns>
        public IService<IPartnerDataService> GetPartnerDataService()
        {
            return new Service<IPartnerDataService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the user authorization service.
        /// </summary>
        /// <returns></returns>
        public IService<IUserAuthorizationService> GetUserAuthorizationService()
        {
            return new Service<IUserAuthorizationService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the client service.
        /// </summary>
        /// <returns></returns>
        public IService<IClientService> GetClientService()
        {
            return new Service<IClientService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the security service.
        /// </summary>
        /// <returns></returns>
        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the product service.
        /// </summary>
        /// <returns></returns>
        public IService<IProductService> GetProductService()
        {
            if (Settings.Default.UsePolicyInjection)
            {
                return PolicyInjection.Create<Service<IProductService>, IService<IProductService>>(CreateBasicHttpBinding());
            }

            return new Service<IProductService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the ui action service.
        /// </summary>
        /// <returns></returns>
        public IService<IUiActionService> GetUiActionService()
        {
            return new Service<IUiActionService>(CreateBasicHttpBinding());
        }

        private Binding CreateBasicHttpBinding()
        {
            return new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration);
        }
    }
}
