/*
 * Builds Unity containers from a configuration file placed next to a given assembly. Containers
 * are cached per assembly full name and container name, so each one is configured once per process
 * and then reused. GetUnityContainer looks in the cache first; that lookup also creates the
 * assembly's inner dictionary that ConfigureContainer later adds to, so it must run before a
 * container is built. On a cache miss, the file is mapped, its unity section read, the container's
 * presence checked, and a new UnityContainer configured from it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Baf.Utility.Helpers
{
    public static class UnityResolver
    {
        public static IUnityContainer GetUnityContainer(string containerName, Assembly assembly, string unityFileName)
        {
            return GetAlreadyLoadedContainer(containerName, assembly)
                ?? GetContainer(containerName, assembly, unityFileName);
        }
        
        private static IUnityContainer GetContainer(string containerName, Assembly assembly, string unityFileName)
        {
            ExeConfigurationFileMap map = CreateConfigurationFileMap(assembly, unityFileName);

            UnityConfigurationSection section = GetSection(map, containerName);

            return ConfigureContainer(assembly, section, containerName);
        }

        private static IUnityContainer ConfigureContainer(Assembly assembly, UnityConfigurationSection section, string containerName)
        {
            var container = new UnityContainer();
            section.Containers[containerName].Configure(container);

            // Relies on GetAlreadyLoadedContainer having created this assembly's entry; without
            // that, this indexer throws KeyNotFoundException.
            Containers[assembly.FullName].Add(containerName, container);

            return container;
        }

        private static UnityConfigurationSection GetSection(ExeConfigurationFileMap map, string containerName)
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var section = (UnityConfigurationSection)config.GetSection("unity");

            if (section == null)
            {
                // A missing section or container is reported as NullReferenceException carrying
                // the file name, not as a configuration error.
                throw new NullReferenceException(string.Format("Section 'unity' not found in {0}",
                                                               map.ExeConfigFilename));
            }

            if (section.Containers[containerName] == null)
            {
                throw new NullReferenceException(string.Format("Container {0} not found in {1}",
                                                               containerName,
                                                               map.ExeConfigFilename));
            }
            return section;
        }

        private static ExeConfigurationFileMap CreateConfigurationFileMap(Assembly assembly, string unityFileName)
        {
            // The file is looked up in the folder of the assembly's Location, not the
            // application's base folder, so assemblies in different folders read different files.
            string filename = Path.Combine(new FileInfo(assembly.Location).Directory.FullName, unityFileName);
            if (!File.Exists(filename))
            {
                throw new InvalidOperationException(string.Format("Cannot find the required unity configuration file '{0}'.", filename));
            }
            return new ExeConfigurationFileMap { ExeConfigFilename = filename };
        }

        private static IUnityContainer GetAlreadyLoadedContainer(string containerName, Assembly assembly)
        {
            if (!Containers.ContainsKey(assembly.FullName))
            {
                Containers.Add(assembly.FullName, new Dictionary<string, IUnityContainer>(0));
            }
            else if (Containers[assembly.FullName].ContainsKey(containerName))
            {
                return Containers[assembly.FullName][containerName];
            }
            return null;
        }

        public static T InstantiateObjectFromRepository<T>(string repositoryName, Assembly assembly, string unityFileName)
        {
            return GetUnityContainer(repositoryName, assembly, unityFileName).Resolve<T>();
        }

        public static IService<T> InstantiateService<T>(InstanceContext callbackInstance, Binding binding, string containerName,
            Assembly assembly, string unityFileName)
        {
            IUnityContainer container = GetUnityContainer(containerName, assembly, unityFileName);

            // The constructor arguments are registered on the shared cached container on every
            // call, so each call sets its own binding and callback there. Without a callback, a
            // fresh InstanceContext around a plain object is passed along with true.
            container.Configure<InjectedMembers>()
                .ConfigureInjectionFor<Service<T>>(new InjectionConstructor(binding, callbackInstance ?? new InstanceContext(new object()), callbackInstance == null));

            return container.Resolve<IService<T>>();
        }

        /// <summary>
        /// Outer key is the assembly full name; inner key is the container name.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, IUnityContainer>> Containers =
            new Dictionary<string, Dictionary<string, IUnityContainer>>(0);
    }
}
