/*
 * Hands out WCF service wrappers for product history, security, user data, product and
 * engine-label services. Every public method builds a basic HTTP binding from a named
 * configuration in the settings and asks a Unity container for the matching IService wrapper. The
 * container is created and configured anew on each call from a Unity file next to the executing
 * assembly, so no container is shared between calls and a changed file takes effect on the next
 * request. The binding and a callback context are registered in that container before resolving,
 * so the configured types can take them as constructor arguments.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.PrintEngineLabel.Ui.Properties;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;
using Torronix.VCADSPro.VCUIService.Contract;
using Exception = System.Exception;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Proxies
{
    public class ServiceFactory : IServiceFactory
    {
        #region ProductHistory Service-start

        /// <summary>
        /// To write an entry in the log table
        /// </summary>
        /// <returns>
        /// IProductHistoryWriterService.
        /// </returns>
        public IService<IProductHistoryWriterService> GetSessionLogWriterService()
        {
            return GetService<IProductHistoryWriterService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// IProductHistoryReaderService
        /// </summary>
        /// <returns>
        /// IService{IProductHistoryReaderService}.
        /// </returns>
        public IService<IProductHistoryReaderService> GetSessionLogReaderService()
        {
            return GetService<IProductHistoryReaderService>(CreateBasicHttpBinding());
        }
        #endregion ProductHistory Service-end
        
        #region Security Service-start
        /// <summary>
        /// To get the security service
        /// </summary>
        /// <returns>
        /// ISecurityService.
        /// </returns>
        public IService<ISecurityService> GetSecurityService()
        {
            return GetService<ISecurityService>(CreateBasicHttpBinding());
        }
        #endregion Security Service-end

        #region UserData Service-start
        /// <summary>
        /// To get user login and partner codes
        /// </summary>
        /// <returns>
        /// IUserDataService.
        /// </returns>
        public IService<SybeNiaWcfServiceLibrary.IUserDataService> GetUserDataService()
        {
            return GetService<SybeNiaWcfServiceLibrary.IUserDataService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// To get partner for client
        /// </summary>
        /// <returns>
        /// IService{IPartnerDataService}.
        /// </returns>
        public IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService()
        {
            return GetService<SybeNiaWcfServiceLibrary.IPartnerDataService>(CreateBasicHttpBinding());
        }

        /// <summary>
        /// To get clients
        /// </summary>
        /// <returns>
        /// IService{IClientService}.
        /// </returns>
        public IService<SybeNiaWcfServiceLibrary.IClientService> GetClientService()
        {
            return GetService<SybeNiaWcfServiceLibrary.IClientService>(CreateBasicHttpBinding());
        }

        #endregion UserData Service-end

        #region Product Library Service-start
        /// <summary>
        /// To Get Product Information
        /// </summary>
        /// <returns>
        /// IService{IProductService}.
        /// </returns>
        public IService<IProductService> GetProductService()
        {
            return GetService<IProductService>(CreateBasicHttpBinding());
        }
        #endregion Product Library Service-end

        #region VCADS Library Service-start
        /// <summary>
        /// To Get VCADS engine label information
        /// </summary>
        /// <returns>
        ///  IVcadsEngineLabelService.
        /// </returns>
        public IService<IVcadsEngineLabelService> GetVcadsEngineLabelService()
        {
            return GetService<IVcadsEngineLabelService>(CreateBasicHttpBinding());
        }
        #endregion VCADS Library Service-end

        #region Instantiate service

        private static Binding CreateNetNamedPipeBinding()
        {
            return new NetNamedPipeBinding(Settings.Default.NetNamedPipeBindingConfiguration);
        }

        private static Binding CreateBasicHttpBinding()
        {
            // The argument names a binding configuration in the application configuration, not a
            // binding value; each call returns a new binding object.
            return new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration);
        }

        private static IService<T> GetService<T>(Binding binding)
        {
            // Passing null always selects the no-callback path in InstantiateService.
            IService<T> service = InstantiateService<IService<T>>(null, binding);
            return service;
        }

        private static T InstantiateService<T>(InstanceContext callbackInstance, Binding binding)
        {
            var container = GetUnityContainer();
            try
            {
                // Registrations are by type only: the binding, the context, and a bool that is
                // true when no callback was given. With the null from GetService, the context
                // wraps a new empty object and the bool is true.
                container.RegisterInstance(binding);
                container.RegisterInstance(callbackInstance ?? new InstanceContext(new object()));
                container.RegisterInstance(callbackInstance == null);
                return container.Resolve<T>();
            }
            catch (ResolutionFailedException ex)
            {
                // Resolution errors are wrapped so callers see one exception type with the Unity
                // failure as inner exception; other errors pass through unchanged.
                throw new ServiceFactoryException("Resolution Failed. Check Unity File", ex);
            }
        }

        private static IUnityContainer GetUnityContainer()
        {
            // The path joins the folder holding this assembly with the file name from settings, so
            // the file must sit beside the assembly regardless of the working directory.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, Settings.Default.UnityConfigurationFile) };
            // A missing file fails early, with its full path as the message.
            if (!File.Exists(map.ExeConfigFilename)) throw new FileNotFoundException(map.ExeConfigFilename);
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var container = new UnityContainer();

            var section = (UnityConfigurationSection)configuration.GetSection("unity");
            // Only the container named PrintEngineLabel within the unity section is applied to the
            // new container.
            section.Containers["PrintEngineLabel"].Configure(container);

            return container;
        }

        #endregion Instantiate Service
    }
}
