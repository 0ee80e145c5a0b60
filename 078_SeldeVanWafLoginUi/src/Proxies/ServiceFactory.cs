/*
 * Builds the service wrappers used by the login managers, one per call. Each wrapper runs over a
 * new BasicHttpBinding made from the binding configuration name stored in the application
 * settings. Nothing is cached or pooled, so each caller owns the wrapper it receives and must
 * close it, as the managers do in their finally blocks.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Login.Ui.Common.Infrastructure;
using SeldeVan.Waf.Login.Ui.Properties;
using SeldeVan.Waf.Utility.Shared;
using Microsoft.Practices.Unity;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AntivirusCheck;

namespace SeldeVan.Waf.Login.Ui.Proxies
{
    public class ServiceFactory : IServiceFactory
    {
        public ServiceFactory()
        {
        }

        public IService<IUserAuthorizationService> GetUserAuthorizationService()
        {
            return new Service<IUserAuthorizationService>(CreateBasicHttpBinding());
        }

        public IService<IPartnerDataService> GetPartnerDataService()
        {
            return new Service<IPartnerDataService>(CreateBasicHttpBinding());
        }

        public IService<IClientService> GetClientService()
        {
            return new Service<IClientService>(CreateBasicHttpBinding());
        }

        public IService<IUserDataService> GetUserDataService()
        {
            return new Service<IUserDataService>(CreateBasicHttpBinding());
        }

        public IService<IProductService> GetProductService()
        {
            return new Service<IProductService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Going by the code, this returns a wrapper for the security service, whose proxy then
        /// provides GetCurrentUserId.
        /// </summary>
        public IService<ISecurityService> GetCurrentUserId()
        {
            return new Service<ISecurityService>(CreateBasicHttpBinding());
        }

        private Binding CreateBasicHttpBinding()
        {
            // The string passed in is a configuration name, so the binding's settings are read
            // from the named binding entry in the application's configuration.
            return new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration);
        }
    }
}
