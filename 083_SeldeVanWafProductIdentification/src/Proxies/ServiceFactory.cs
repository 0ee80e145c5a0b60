/*
 * Creates client proxies for the services this UI uses, each as a new Service<T> over a binding
 * chosen per contract. Remote services get a basic HTTP binding, and local ones get a named-pipe
 * binding with a plain or secure configuration. Contracts that take an InstanceContext are built
 * with that context so the service can call back into it. A setting can replace both named-pipe
 * bindings with an unsecured NetTcp binding. The remaining getters return helper objects from
 * their own factories or singletons, not WCF proxies.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.StateProvider;

using SeldeVan.Waf.ProductIdentification.Ui.Properties;

using SeldeVan.Waf.ServiceContract.BusinessOrchestrator;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ApciDbUpdate.Services;
using SeldeVan.Waf.LoggedProductData.Services;

using SeldeVan.Waf.Utility.ServiceHelpers;
using SeldeVan.Waf.Utility.VersionProvider;

namespace SeldeVan.Waf.ProductIdentification.Ui.Proxies
{
    /// <summary>
    /// Each getter builds a new proxy or object on every call; nothing is cached here.
    /// </summary>
    public class ServiceFactory : IServiceFactory
    {
        #region Public methods

        public IService<IProductService> GetProductService()
        {
            var service = new Service<IProductService>(CreateBasicHttpBinding());
            // Every operation of the product contract gets its serializer item limit raised to
            // int.MaxValue, so large product object graphs are not rejected by the default limit.
            foreach (var op in service.Factory.Endpoint.Contract.Operations)
            {
                // Find returns null when an operation has no data-contract serializer behavior,
                // and such operations are left unchanged.
                var contractBehavior = op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>() as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                if (contractBehavior != null)
                {
                    contractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
            return service;
        }

        public IService<IProductServiceStatus> GetProductServiceStatus(InstanceContext instanceContext)
        {
            // This is the only contract that uses the non-secure named-pipe configuration; the
            // other pipe services use the secure one.
            return new Service<IProductServiceStatus>(CreateNetNamedPipeBinding(), instanceContext);

        }

        public IService<ProductProfileService.Services.IProductProfileService> GetProductProfileService()
        {
            return new Service<ProductProfileService.Services.IProductProfileService>(CreateBasicHttpBinding());
        }

        public IService<ISecurityService> GetSecurityService()
        {
            return new Service<ISecurityService>(CreateBasicHttpBinding());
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

        public IService<ILoggedProductData> GetLoggedProductDataService()
        {
            // The logged-data contract and its status and progress callback contracts all share
            // the secure pipe binding.
            return new Service<ILoggedProductData>(CreateNetNamedPipeSecureBinding());
        }

        public IService<ILoggedProductDataSubscribeStatus> GetLoggedProductDataServiceStatus(InstanceContext instanceContext)
        {
            return new Service<ILoggedProductDataSubscribeStatus>(CreateNetNamedPipeSecureBinding(), instanceContext);
        }

        public IService<ILoggedProductDataSubscribeProgress> GetLoggedProductDataServiceProgress(InstanceContext instanceContext)
        {
            return new Service<ILoggedProductDataSubscribeProgress>(CreateNetNamedPipeSecureBinding(), instanceContext);
        }

        public IService<IProductHistoryWriterService> GetProductHistoryWriterService()
        {
            return new Service<IProductHistoryWriterService>(CreateBasicHttpBinding());
        }

        public IService<IProductHistoryReaderService> GetProductHistoryReaderService()
        {
            return new Service<IProductHistoryReaderService>(CreateBasicHttpBinding());
        }

        public IService<IESWManagementExtended> GetESWMExtended()
        {
            return new Service<IESWManagementExtended>(CreateNetNamedPipeSecureBinding());
        }

        public IService<IApciDbUpdateService> GetApciDbUpdateService()
        {
            return new Service<IApciDbUpdateService>(CreateNetNamedPipeSecureBinding());
        }

        public IService<IApciDbUpdateCallbackService> GetAPCIUpdateStatusCallback(InstanceContext instanceContext)
        {
            return new Service<IApciDbUpdateCallbackService>(CreateNetNamedPipeSecureBinding(), instanceContext);
        }

        public IService<IFldReadoutService> GetFldReadoutService()
        {
            return new Service<IFldReadoutService>(CreateBasicHttpBinding());
        }

        public IUserAuthorization GetUserAuthorization()
        {
            // A new authorization object is returned on each call, not a shared one.
            return new UserAuthorizationWelvolio();
        }

        public IVersionProvider GetVersionProvider()
        {
            return VersionProviderFactory.GetVersionProvider();
        }

        public IDeviceConfigurationReader GetDeviceConfigurationReader()
        {
            return DeviceConfigurationReader.Instance();
        }

        public IStateProvider GetStateProvider()
        {
            bool useWcfService;
            StateProviderFactory sp = new StateProviderFactory();
            // The flag telling whether the provider goes through WCF is discarded; callers receive
            // only the provider.
            return sp.GetProvider(out useWcfService);
        }
        #endregion

        #region Private methods

        // Where the setting moves the named-pipe services to netTcp (a run without named pipes)
        private static bool OverNetTcp
        {
            // The match is case-insensitive, so "nettcp" also switches; any other value, including
            // null, keeps named pipes.
            get { return string.Equals(Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase); }
        }

        private static Binding CreateBasicHttpBinding()
        {
            // The binding is built from the named configuration section whose name comes from the
            // settings, so timeouts and sizes live in the config file.
            return new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration);  //Service communication over HTTP
        }

        private static Binding CreateNetNamedPipeBinding()
        {
            if (OverNetTcp)
            {
                // With NetTcp both pipe bindings become the same unsecured binding with the
                // maximum message size, so the secure and plain variants no longer differ.
                return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            }

            return new NetNamedPipeBinding(Settings.Default.NetNamedPipeBindingConfiguration);  //Service communication within the same computer over named pipe.
        }

        private static Binding CreateNetNamedPipeSecureBinding()
        {
            if (OverNetTcp)
            {
                return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue };
            }

            // The secure variant differs from the plain one only by the configuration section name
            // read from the settings.
            return new NetNamedPipeBinding(Settings.Default.NetNamedPipeBindingSecureConfiguration);  //Secure channel for Service communication within the same computer over name pipe.
        }
        #endregion
    }
}
