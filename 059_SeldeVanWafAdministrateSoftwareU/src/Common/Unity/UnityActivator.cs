/*
 * Builds, caches and uses named Unity containers, each configured from the Unity section of a
 * config file in the executing assembly's directory. Every public method goes through
 * GetUnityContainer, which builds a container the first time its name is used and returns the
 * cached one after that. The CreateInstance methods register the non-null arguments as instances,
 * resolve the requested type and wrap the result with Policy Injection. Clear disposes containers
 * and removes them from the cache, so the next call reloads them from the file.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Unity

{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Properties;

    /// <summary>
    /// Provides mapping and instantiation methods that should be used instead of regular Unity.
    /// </summary>
    public static class UnityActivator
    {
        #region private static fields
        /// <summary>
        /// Shared by all threads and keyed by container name. Every access locks on the dictionary
        /// itself.
        /// </summary>
        static readonly Dictionary<string, AdministrateSoftwareUnityContainer> Containers = new Dictionary<string, AdministrateSoftwareUnityContainer>();
        /// <summary>
        /// Config file name, relative to the assembly directory. It is read only when a container
        /// is first built, so changing it does not affect containers already cached.
        /// </summary>
        static string unityconfig = Settings.Default.UnityConfigurationFile;
        #endregion

        #region public static methods
        public static void RegisterInstance<T>(T objectToRegister, string containerName)
        {
            var unityContainer = GetUnityContainer(containerName);
            // Locks on the container instance, so registrations and resolves on the same container
            // do not interleave while different containers can proceed in parallel.
            lock (unityContainer)
            {
                unityContainer.RegisterInstance(typeof(T), objectToRegister);
            }
        }

        /// <summary>
        /// Register type
        /// </summary>
        /// <typeparam name="TFrom">Source type</typeparam>
        /// <typeparam name="TTo">Target type. This type is inhered of source type.</typeparam>
        /// <param name="isSingleton">True to register the mapping with a container controlled lifetime.</param>
        /// <param name="containerName">Container name</param>
        public static void RegisterType<TFrom, TTo>(string containerName, bool isSingleton = false) where TTo : TFrom  
        {
            IUnityContainer unityContainer = GetUnityContainer(containerName);
            lock (unityContainer)
            {
                // With the container-controlled lifetime, one TTo instance is created on the first
                // resolve and reused by that container until it is disposed. Otherwise each
                // resolve builds a new instance.
                if (isSingleton)
                {
                    unityContainer.RegisterType<TFrom, TTo>(new ContainerControlledLifetimeManager());
                }
                else
                {
                    unityContainer.RegisterType<TFrom, TTo>();
                }
            }
        }

        public static void RegisterType(Type fromType, Type toType, string containerName)
        {
            IUnityContainer unityContainer = GetUnityContainer(containerName);
            lock (unityContainer)
            {
                unityContainer.RegisterType(fromType,toType);
            }
        }

        /// <summary>
        /// Creates an instance for the specified type using the specified unity container name and additional settings.
        /// Use this method instead of using new T(prop1, prop2).
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="containerName">Container name</param>
        /// <param name="args">Additional parameters</param>
        /// <returns>Instance of T. Null arguments will be ignored.</returns>
        public static T CreateInstance<T>(string containerName, params object[] args)
        {
            return Instantiate<T>(containerName, null, args);
        }

        public static T CreateInstance<T>(string containerName, string mappingName, params object[] args)
        {
            return Instantiate<T>(containerName, mappingName, args);
        }

        public static T CreateInstanceMocked<T>(string containerName, string mappingName, params object[] args)
        {
            // Changes the config file name for every later container build, not only for this
            // call. A container with this name that is already cached keeps using its old file.
            unityconfig = mappingName;
            return Instantiate<T>(containerName, string.Empty, args);
        }

        public static void Clear()
        {
            lock (Containers)
            {
                foreach(var c in Containers.Select(c => c.Value))
                {
                    c.Dispose();
                }

                Containers.Clear();
            }
        }

        public static void Clear(string containerName)
        {
            if(string.IsNullOrEmpty(containerName))
            {
                throw new ArgumentNullException(nameof(containerName));
            }

            // The container is fetched before removal, so an unknown name builds a container from
            // the file and then disposes it straight away.
            var c = GetUnityContainer(containerName);

            lock (Containers)
            {
                Containers.Remove(containerName);
            }

            // Disposed outside the dictionary lock and after removal, so other callers can no
            // longer get it from the cache.
            c.Dispose();
        }
        #endregion

        #region private static methods

        private static AdministrateSoftwareUnityContainer GetUnityContainer(string containerName)
        {
            lock (Containers)
            {
                if (Containers.ContainsKey(containerName)) return Containers[containerName];
                // load the config file
                var fileMap = new ExeConfigurationFileMap
                {
                    ExeConfigFilename = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName, unityconfig)
                };
                // Throws with the full resolved path, so a missing file is reported by its
                // location.
                if(!File.Exists(fileMap.ExeConfigFilename))
                {
                    throw new FileNotFoundException(fileMap.ExeConfigFilename);
                }
                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

                // create the container
                var container = new AdministrateSoftwareUnityContainer();
                var unitySection = (UnityConfigurationSection)config.GetSection(UnityConfigurationSection.SectionName);
                // Applies the registrations the file defines for this container name before the
                // container is cached.
                unitySection.Containers[containerName].Configure(container);
                Containers.Add(containerName, container);

                return container;
            }
        }

        static T Instantiate<T>(string containerName, string mappingName, params object[] args)
        {
            if (string.IsNullOrEmpty(containerName))
            {
                throw new ArgumentNullException(nameof(containerName));
            }

            var container = GetUnityContainer(containerName);
            // register the arguments and resolve the instance
            try
            {
                // Null arguments are dropped because each instance is registered under its runtime
                // type. For example, CreateInstance<IFoo>("main", repo, null) registers only repo,
                // under repo.GetType(), and then resolves IFoo.
                var objectResultBuild = args.Where(a => a != null).ToList();

                T result;
                lock (container)
                {
                    objectResultBuild.ForEach(ra =>
                    {
                        // These registrations stay in the container, so later resolves of the same
                        // type in that container also receive this instance until it is replaced
                        // or the container is cleared.
                        container.RegisterInstance(ra.GetType(), ra);
                    });
                    result = string.IsNullOrEmpty(mappingName) ? container.Resolve<T>() : container.Resolve<T>(mappingName);
                }

                return PolicyInjection.Wrap<T>(result);
            }
            catch (ResolutionFailedException ex)
            {
                throw new InvalidOperationException("Resolution Failed. Check Unity File", ex);
            }
        }

        #endregion
    }
}
