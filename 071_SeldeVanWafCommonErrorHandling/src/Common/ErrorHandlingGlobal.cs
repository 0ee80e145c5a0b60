/*
 * Builds Unity dependency containers from a configuration file next to the executing assembly,
 * caches them by name, and resolves repositories and service proxies from them. Both instantiate
 * methods go through GetUnityContainer, asking for "Repositories" or "Services". The cache is a
 * static dictionary shared by all callers. Injection settings applied in one call are written onto
 * the cached container, so later resolves from that container see them too.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using SeldeVan.Waf.Common.ErrorHandling.Properties;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SeldeVan.Waf.Common.ErrorHandling.Common
{
    internal class ErrorHandlingGlobal
    {
        /// <summary>
        /// Keyed by the short name passed in, such as "Repositories", not by the prefixed section
        /// name.
        /// </summary>
        private static readonly Dictionary<string, IUnityContainer> containers = new Dictionary<string, IUnityContainer>(0);

        public static IUnityContainer GetUnityContainer(string containerName)
        {
            // A cache hit returns without touching the file system or configuration again.
            if (containers.ContainsKey(containerName))
            {
                return containers[containerName];
            }

            ExeConfigurationFileMap map = new ExeConfigurationFileMap();

            // The file is looked up in the directory of this assembly, joined with the file name
            // held in the settings, not in the application's working directory.
            map.ExeConfigFilename = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, Settings.Default.unityConfigSource);
            if (!File.Exists(map.ExeConfigFilename))
            {
                throw new ConfigurationErrorsException("Cannot find the required unity configuration file.");
            }

            var configMap = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            IUnityContainer _container = new UnityContainer();
            var section = (UnityConfigurationSection)configMap.GetSection("unity");

            // The section container name is prefixed, so "Services" reads the container named
            // "ErrorHandler.Services".
            section.Containers[$"ErrorHandler.{containerName}"].Configure(_container);

            // This is reached only after Configure succeeds, so a failing configuration leaves
            // nothing cached and the next call retries.
            containers.Add(containerName, _container);
            return _container;
        }

        public static T InstantiateRepository<T>()
        {
            return InstantiateRepository<T>(null);
        }

        public static T InstantiateRepository<T>(Dictionary<string, string> serviceEndpoints)
        {
            IUnityContainer _container = GetUnityContainer("Repositories");

            // With null, the constructor chosen by the configuration file is used as it is.
            if (serviceEndpoints != null)
            {
                _container.Configure<InjectedMembers>()
                .ConfigureInjectionFor<Dictionary<string, string>>(new InjectionConstructor(serviceEndpoints));
            }
            return _container.Resolve<T>();

        }

        public static IService<T> InstantiateService<T>(InstanceContext callbackInstance, Binding binding)
        {
            IUnityContainer _container = GetUnityContainer("Services");

            // Without a callback, a placeholder context is created, and the third constructor
            // argument is true only in that case.
            InstanceContext instanceContext = callbackInstance ?? new InstanceContext(new object());

            _container.Configure<InjectedMembers>()
                .ConfigureInjectionFor<Service<T>>(new InjectionConstructor(binding, instanceContext, callbackInstance == null));
            return _container.Resolve<IService<T>>();

        }
    }
}
