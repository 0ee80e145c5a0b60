using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.UiActionService.Services;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;
using IProductProfileService = SeldeVan.Waf.ProductProfileService.Services.IProductProfileService;
using System.ServiceModel.Description;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using SybeNiaWcfServiceLibrary;

namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    /// <summary>
    /// Provides service proxies for different types of service channels.
    /// </summary>
    internal class ServiceFactory : IServiceFactory
    {
        // Product Service //
        public IService<IProductService> GetProductService()
        {
            return GetService<IProductService>();
        }

        // Product History Service //
        public IService<IProductHistoryReaderService> GetProductHistoryReaderService()
        {
            return GetService<IProductHistoryReaderService>();
        }

        public IService<IProductHistoryWriterService> GetProductHistoryWriterService()
        {
            return GetService<IProductHistoryWriterService>();
        }

        public IService<IProductHistoryEventService> GetProductHistoryEventService(InstanceContext context)
        {
            return new Service<IProductHistoryEventService>(CreateNetNamedPipeBinding(), context);
        }

        // Security Service //
        public IService<ISecurityService> GetSecurityService()
        {
            return GetService<ISecurityService>();
        }
        /// <summary>
        /// This is the API to get the user data service
        /// </summary>
        public IService<IUserDataService> GetUserDataService()
        {
            return GetService<IUserDataService>();
        }

        // Product Profile Service //
        public IService<IProductProfileService> GetProductProfileService()
        {
            return GetService<IProductProfileService>();
        }

        // Ui Action Service //
        public IService<IUiActionService> GetUiActionService()
        {
            return GetService<IUiActionService>();
        }

        // Vcads Application Service
        public IService<Torronix.VCADSPro.VCUIService.Contract.IVcadsJobcardService> GetVcadsJobcardService()
        {
            return GetService<Torronix.VCADSPro.VCUIService.Contract.IVcadsJobcardService>();
        }

        // Helper methods

        /// <summary>
        /// Gets a <see cref="Service{TServiceContract}"/> with the settings defined in the implemenation of this interface using
        /// the <see cref="BasicHttpBinding"/>.
        /// </summary>
        /// <typeparam name="T">The service contract.</typeparam>
        /// <returns>A <see cref="Service{TServiceContract}"/> with the corersponding network settings.</returns>
        private static IService<T> GetService<T>()
        {
            return GetService<T>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// Gets a <see cref="Service{TServiceContract}"/> with a settings defined in the implementation of this interface.
        /// </summary>
        /// <typeparam name="T">The service contract.</typeparam>
        /// <param name="binding">The binding to use.</param>
        /// <returns>A <see cref="Service{TServiceContract}"/> with the corresponding network settings.</returns>
        private static IService<T> GetService<T>(Binding binding)
        {
            return GetService<T>(binding, null);
        }
        /// <summary>
        /// Gets a <see cref="Service{TServiceContract}"/> with a settings defined in the implementation of this interface.
        /// </summary>
        /// <typeparam name="T">The service contract.</typeparam>
        /// <param name="binding">The binding to use.</param>        
        /// <param name="callbackImplementation">The callback implemenation.</param>
        /// <returns>A <see cref="Service{TServiceContract}"/> with the corresponding network settings.</returns>
        private static IService<T> GetService<T>(Binding binding, object callbackImplementation)
        {
            Tracer.TraceVerboseEntered();

            IService<T> service;

            if (callbackImplementation == null)
            {
                service = Properties.Settings.Default.UsePolicyInjection
                    ? PolicyInjection.Create<Service<T>, IService<T>>(binding)
                    : new Service<T>(binding);
            }
            else
            {
                var context = new InstanceContext(callbackImplementation);
                service = Properties.Settings.Default.UsePolicyInjection
                    ? PolicyInjection.Create<Service<T>, IService<T>>(binding, context)
                    : new Service<T>(binding, context);
            }

            Tracer.TraceVerboseLeaving();

            return service;
        }
        /// <summary>
        /// Creates a new <see cref="BasicHttpBinding"/> with appropriate settings.
        /// </summary>
        /// <returns>The new binding object.</returns>
        private static Binding CreateBasicHttpBinding()
        {
            Tracer.TraceVerboseEntered();

            Binding binding = new BasicHttpBinding(Properties.Settings.Default.BasicHttpBindingConfiguration);

            Tracer.TraceVerboseLeaving();

            return binding;
        }
        /// <summary>
        /// Creates a new <see cref="NetNamedPipeBinding"/> with appropriate settings.
        /// </summary>
        /// <returns>The new binding object.</returns>
        private static Binding CreateNetNamedPipeBinding()
        {
            Tracer.TraceVerboseEntered();

            Binding binding = new NetNamedPipeBinding(Properties.Settings.Default.NetNamedPipeBindingConfiguration);

            Tracer.TraceVerboseLeaving();

            return binding;
        }
    }                 
}
