using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SeldeVan.Baf.Common;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Utility.ServiceHelpers;
using IClientService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SybeNiaWcfServiceLibrary.IClientService>;
using IPartnerDataService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SybeNiaWcfServiceLibrary.IPartnerDataService>;
using IReportingService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SeldeVan.Baf.ReportingService.ServiceContracts.IReportingService>;
using ISecurityService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService>;
using IUserAuthorizationService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SybeNiaWcfServiceLibrary.IUserAuthorizationService>;
using IUserDataService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SybeNiaWcfServiceLibrary.IUserDataService>;
using IProductHistoryWriterService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SeldeVan.Waf.ProductHistory.Services.IProductHistoryWriterService>;
using IProductProfileService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SeldeVan.Waf.ProductProfileService.Services.IProductProfileService>;
using IProductService = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SeldeVan.Waf.ProductService.Services.IProductService>;
using IProductServiceExtended = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SeldeVan.Waf.ProductService.Services.IProductServiceExtended>;
using IProductServiceStatus = SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<SeldeVan.Waf.ProductService.Services.IProductServiceStatus>;
using IClientService_ = SybeNiaWcfServiceLibrary.IClientService;
using IPartnerDataService_ = SybeNiaWcfServiceLibrary.IPartnerDataService;
using ISecurityService_ = SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService;
using IUserDataService_ = SybeNiaWcfServiceLibrary.IUserDataService;
using IProductHistoryWriterService_ = SeldeVan.Waf.ProductHistory.Services.IProductHistoryWriterService;
using IProductProfileService_ = SeldeVan.Waf.ProductProfileService.Services.IProductProfileService;
using IProductService_ = SeldeVan.Waf.ProductService.Services.IProductService;
using IProductServiceExtended_ = SeldeVan.Waf.ProductService.Services.IProductServiceExtended;
using IProductServiceStatus_ = SeldeVan.Waf.ProductService.Services.IProductServiceStatus;
using System.ServiceModel.Channels;
using SeldeVan.Waf.LoggedProductData.Properties;

namespace SeldeVan.Waf.LoggedProductData.Proxies
{
    /// <summary>
    /// Provider of services.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a factory class. The only purpose is to have several couplings.")]
    public class ServiceFactory : IServiceFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceFactory"/> class.
        /// </summary>
        public ServiceFactory()
        {
        }

        /// <summary>
        /// Gets the reporting service.
        /// </summary>
        /// <returns>Proxy of the reporting service.</returns>
        public IReportingService GetReportingService()
        {
            return CreateService<SeldeVan.Baf.ReportingService.ServiceContracts.IReportingService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the authorization service.
        /// </summary>
        /// <returns>Proxy of the authorization service.</returns>
        public IUserAuthorizationService GetUserAuthorizationService()
        {
            return CreateService<SybeNiaWcfServiceLibrary.IUserAuthorizationService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the product service.
        /// </summary>
        /// <returns>Proxy of the product service.</returns>
        public IProductService GetProductService()
        {
            var binding = CreateBasicHttpBinding();
          
            var timeoutMinutes = 0;

            if (int.TryParse(Settings.Default.SendTimeoutMinutes, out timeoutMinutes))
            {
                binding.SendTimeout = new TimeSpan(0, timeoutMinutes, 0);
            }

            return CreateService<IProductService_>(binding);
        }

        /// <summary>
        /// Gets the product service extended.
        /// </summary>
        /// <param name="callbackInstance">The callback instance.</param>
        /// <returns>Proxy of the product service extended.</returns>
        public IProductServiceExtended GetProductServiceExtended(InstanceContext callbackInstance)
        {
            if (callbackInstance == null)
            {
                throw new ArgumentNullException("callbackInstance");
            }

            return CreateService<IProductServiceExtended_>(CreateNetNamedPipeBinding(), callbackInstance);
        }

        /// <summary>
        /// Gets the product service status.
        /// </summary>
        /// <param name="instanceContext">The instance context.</param>
        /// <returns>Proxy of the product service.</returns>
        public IProductServiceStatus GetProductServiceStatus(InstanceContext instanceContext)
        {
            if (instanceContext == null)
            {
                throw new ArgumentNullException("instanceContext");
            }

            return CreateService<IProductServiceStatus_>(CreateNetNamedPipeBinding(), instanceContext);
        }

        /// <summary>
        /// Gets the product profile service.
        /// </summary>
        /// <returns>Proxy of the product profile service.</returns>
        public IProductProfileService GetProductProfileService()
        {
            return CreateService<IProductProfileService_>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the security service.
        /// </summary>
        /// <returns>Proxy of the security service.</returns>
        public ISecurityService GetSecurityService()
        {
            return CreateService<ISecurityService_>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the user data service.
        /// </summary>
        /// <returns>Proxy of the user data service.</returns>
        public IUserDataService GetUserDataService()
        {
            return CreateService<IUserDataService_>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the partner data service.
        /// </summary>
        /// <returns>Proxy of the partner data service.</returns>
        public IPartnerDataService GetPartnerDataService()
        {
            return CreateService<IPartnerDataService_>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the client service.
        /// </summary>
        /// <returns>Proxy of the client service.</returns>
        public IClientService GetClientService()
        {
            return CreateService<IClientService_>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets the product history writer service.
        /// </summary>
        /// <returns>Proxy of the product history writer service.</returns>
        public IProductHistoryWriterService GetProductHistoryWriterService()
        {
            return CreateService<IProductHistoryWriterService_>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Creates a service.
        /// </summary>
        /// <typeparam name="T">The type of the contract.</typeparam>
        /// <param name="binding">The binding.</param>
        /// <returns>The service proxy.</returns>
        private static IService<T> CreateService<T>(Binding binding)
        {
            return CreateService<T>(binding, null);
        }

        /// <summary>
        /// Creates a service.
        /// </summary>
        /// <typeparam name="T">The type of the contract.</typeparam>
        /// <param name="binding">The binding.</param>
        /// <param name="instanceContext">The instance context.</param>
        /// <returns>The service proxy.</returns>
        private static IService<T> CreateService<T>(Binding binding, InstanceContext instanceContext)
        {
            IService<T> service;
            if (Settings.Default.UsePolicyInjection)
            {
                service = PolicyInjection.Create<Service<T>, IService<T>>(binding, instanceContext, instanceContext == null);
            }
            else
            {
                service = new Service<T>(binding, instanceContext, instanceContext == null);
            }

            service.AddEndpointBehavior(new SoapServiceContextBehavior());
            service.AddExtension(new ClientServiceIdExtension("LoggedProductData.Service"));

            return service;
        }

        /// <summary>
        /// Creates the basic HTTP binding.
        /// </summary>
        /// <returns>Basic HTTP binding.</returns>
        private static Binding CreateBasicHttpBinding()
        {
            return new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration);
        }

        /// <summary>
        /// Creates the net named pipe binding.
        /// </summary>
        /// <returns>Net named pipe binding.</returns>
        private static Binding CreateNetNamedPipeBinding()
        {
            if (string.Equals(Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
            {
                return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            }

            return new NetNamedPipeBinding(Settings.Default.NetNamedPipeBindingConfiguration);
        }
    }
}
