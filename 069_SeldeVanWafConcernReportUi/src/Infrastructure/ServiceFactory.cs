/*
 * Creates client proxies for the remote services the concern report UI talks to. Each public
 * getter calls the parameterless GetService<T>, which wraps a BasicHttp binding in a new
 * Service<T>. The other overloads choose a binding type, or add a callback InstanceContext for
 * duplex use. CreateBinding builds each binding from a named configuration section; for BasicHttp
 * it falls back to a default binding when that section cannot be loaded.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ConcernReport.Ui.Infrastructure
{
    /// <summary>
    /// Selects which WCF binding CreateBinding builds.
    /// </summary>
    internal enum BindingType
    {
        BasicHttp,
        NamedPipe,
        WSDualHttp
    }

    internal sealed class ServiceFactory: IServiceFactory
    {
        // --------------------------------------------------------------------
        // Interface implementation: IServiceFactory
        // --------------------------------------------------------------------
        public IService<ISecurityService> GetSecurityService()
        {
            return this.GetService<ISecurityService>();
        }

        public IService<IConnectivityService> GetConnectivityService()
        {
            return this.GetService<IConnectivityService>();
        }

        public IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerService()
        {
            return this.GetService<SybeNiaWcfServiceLibrary.IPartnerDataService>();
        }

        public IService<SybeNiaWcfServiceLibrary.IClientService> GetClientService()
        {
            return this.GetService<SybeNiaWcfServiceLibrary.IClientService>();
        }

        public IService<IProductService> GetProductService()
        {
            return this.GetService<IProductService>();
        }

        public IService<IProductHistoryReaderService> GetProductHistoryReaderService()
        {
            return this.GetService<IProductHistoryReaderService>();
        }

        public IService<IProductHistoryWriterService> GetProductHistoryWriterService()
        {
            return this.GetService<IProductHistoryWriterService>();
        }

        public IService<SybeNiaWcfServiceLibrary.IUserDataService> GetUserDataService()
        {
            return this.GetService<SybeNiaWcfServiceLibrary.IUserDataService>();
        }

        public IService<IReportingService> GetReportingService()
        {
            return this.GetService<IReportingService>();
        }

        public IService<Torronix.VCADSPro.VCUIService.Contract.IVcadsSessionService> GetVcadsSessionService()
        {
            return this.GetService<Torronix.VCADSPro.VCUIService.Contract.IVcadsSessionService>();
        }

        /// <summary>
        /// Every public getter goes through this overload, so all of them use a BasicHttp binding.
        /// </summary>
        private IService<T> GetService<T>()
        {
            return this.GetService<T>(CreateBinding(BindingType.BasicHttp));
        }

        /// <summary>
        /// Duplex variant: pairs a WSDualHttp binding with the InstanceContext that receives
        /// callbacks from the service.
        /// </summary>
        private IService<T> GetService<T>(InstanceContext callbackInstance)
        {
            return this.GetService<T>(CreateBinding(BindingType.WSDualHttp), callbackInstance);
        }

        /// <summary>
        /// Each call creates a new Service&lt;T&gt; instance; the factory keeps no proxies between
        /// calls.
        /// </summary>
        private IService<T> GetService<T>(Binding binding)
        {
            return new Service<T>(binding);
        }

        private IService<T> GetService<T>(Binding binding, InstanceContext callbackInstance)
        {
            return new Service<T>(binding, callbackInstance);
        }

        private IService<T> GetService<T>(BindingType bindingType)
        {
            return this.GetService<T>(CreateBinding(bindingType));
        }

        private IService<T> GetService<T>(BindingType bindingType, InstanceContext callbackInstance)
        {
            return this.GetService<T>(CreateBinding(bindingType), callbackInstance);
        }

        /// <summary>
        /// Each binding is built from the configuration section named by its string, so those names
        /// must match the application's configuration. Only BasicHttp catches a failure there and
        /// uses a default binding instead; NamedPipe and WSDualHttp let the exception reach the
        /// caller.
        /// </summary>
        private Binding CreateBinding(BindingType type)
        {
            switch (type)
            {
                case BindingType.BasicHttp:
                    try
                    {
                        return new BasicHttpBinding("BasicHttpBinding");
                    }
                    catch
                    {
                        return new BasicHttpBinding();
                    }
                case BindingType.NamedPipe:
                    return new NetNamedPipeBinding("NetNamedPipeBinding");
                case BindingType.WSDualHttp:
                    return new WSDualHttpBinding("WsDualHttpBinding");
                default:
                    // Reached only when a value outside the three enum members is cast to
                    // BindingType.
                    throw new ArgumentException(string.Format("Unknown binding type {0}", type));
            }
        }
    }
}
