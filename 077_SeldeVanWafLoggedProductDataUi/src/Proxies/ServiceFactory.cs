/*
 * Creates the plug-in's service proxies: the product, profile, security and SybeNia services over
 * basicHttp, the logged product data service and its duplex subscriptions over net.pipe (the
 * service runs in the local service host). The addresses come from the client endpoints.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.LoggedProductData.Ui.Proxies
{
    public class ServiceFactory : IServiceFactory
    {
        public IService<IProductService> GetProductService()
        {
            return new Service<IProductService>(CreateBasicHttpBinding());
        }

        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(CreateBasicHttpBinding());
        }

        public IService<IUserAuthorizationService> GetUserAuthorizationService()
        {
            return new Service<IUserAuthorizationService>(CreateBasicHttpBinding());
        }

        public IService<IUserDataService> GetUserDataService()
        {
            return new Service<IUserDataService>(CreateBasicHttpBinding());
        }

        public IService<IPartnerDataService> GetPartnerDataService()
        {
            return new Service<IPartnerDataService>(CreateBasicHttpBinding());
        }

        public IService<IClientService> GetClientService()
        {
            return new Service<IClientService>(CreateBasicHttpBinding());
        }

        public IService<IProductProfileService> GetProductProfileService()
        {
            return new Service<IProductProfileService>(CreateBasicHttpBinding());
        }

        public IService<ILoggedProductData> GetLoggedProductDataService()
        {
            return new Service<ILoggedProductData>(CreateNetNamedPipeBinding());
        }

        public IService<ILoggedProductDataSubscribeProgress> GetLoggedProductDataSubscribeProgressService(InstanceContext callbackInstance)
        {
            return new Service<ILoggedProductDataSubscribeProgress>(CreateNetNamedPipeBinding(), callbackInstance);
        }

        public IService<ILoggedProductDataSubscribeStatus> GetLoggedProductDataSubscribeStatusService(InstanceContext callbackInstance)
        {
            return new Service<ILoggedProductDataSubscribeStatus>(CreateNetNamedPipeBinding(), callbackInstance);
        }

        /// <summary>
        /// False where the runtime cannot create the bindings (the managers then make no proxies).
        /// </summary>
        public bool CanCreateBinding()
        {
            try
            {
                CreateBasicHttpBinding();
                CreateNetNamedPipeBinding();
                return true;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return false;
            }
        }

        private static Binding CreateBasicHttpBinding()
        {
            return new BasicHttpBinding();
        }

        private static Binding CreateNetNamedPipeBinding()
        {
            if (string.Equals(Properties.Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
            {
                return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            }

            return new NetNamedPipeBinding();
        }
    }
}
