namespace SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.Reflection;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.Core.Properties;

    /// <summary>
    /// Static class <c>DependencyInjection</c> implements some helper functions to handle dependency injections
    /// </summary>
    public static class DependencyInjection
    {
        /// <summary>
        /// Unity container name used by client application to instantiate component.
        /// </summary>
        private const string UnityContainerName = "ApciDbUpdateCore";

        /// <summary>
        /// Unity container instances by name.
        /// </summary>
        private static readonly Dictionary<string, IUnityContainer> UnityContainers = new Dictionary<string, IUnityContainer>();

        public static T Resolve<T>()
        {
            return Resolve<T>(UnityContainerName);
        }

        public static T Resolve<T>(string containerName)
        {
            var instance = GetUnityContainer(containerName).Resolve<T>();
            return instance;
        }

        public static T ResolveNamed<T>(string name)
        {
            return ResolveNamed<T>(UnityContainerName, name);
        }

        private static T ResolveNamed<T>(string containerName, string name)
        {
            Tracer.TraceVerboseEntered(name);

            var instance = string.IsNullOrEmpty(name) ?
                GetUnityContainer(containerName).Resolve<T>() :
                GetUnityContainer(containerName).Resolve<T>(name);

            Tracer.TraceVerboseLeaving();

            return instance;
        }

        /// <summary>
        /// Registers an instance to the DI container with a UnityContainerName and a ContainerControlledLifetimeManager.
        /// </summary>
        /// <typeparam name="T">Type of the instance to be registered</typeparam>
        /// <param name="obj">Instance to be registered</param>
        public static void RegisterInstance<T>(object obj)
        {
            RegisterInstance<T>(obj, new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers a named instance to the DI container with a UnityContainerName and a ContainerControlledLifetimeManager.
        /// </summary>
        /// <typeparam name="T">Type of the instance to be registered</typeparam>
        /// <param name="name">Name of registered instance</param>
        /// <param name="obj">Instance to be registered</param>
        public static void RegisterInstance<T>(string name, object obj)
        {
            RegisterInstance<T>(name, obj, new ContainerControlledLifetimeManager());
        }

        /// <summary>
        /// Registers an instance to the DI container with a UnityContainerName.
        /// </summary>
        /// <typeparam name="T">Type of the instance to be registered</typeparam>
        /// <param name="obj">Instance to be registered</param>
        /// <param name="lifetimeManager">Scope of instance</param>
        public static void RegisterInstance<T>(object obj,
            LifetimeManager lifetimeManager)
        {
            RegisterInstance<T>(obj, lifetimeManager, UnityContainerName);
        }

        /// <summary>
        /// Registers a named instance to the DI container with a UnityContainerName.
        /// </summary>
        /// <typeparam name="T">Type of the instance to be registered</typeparam>
        /// <param name="name">Name of registered instance</param>
        /// <param name="obj">Instance to be registered</param>
        /// <param name="lifetimeManager">Scope of instance</param>
        public static void RegisterInstance<T>(string name, object obj,
            LifetimeManager lifetimeManager)
        {
            RegisterInstance<T>(name, obj, lifetimeManager, UnityContainerName);
        }

        /// <summary>
        /// Registers an instance to the DI container.
        /// </summary>
        /// <typeparam name="T">Type of the instance to be registered</typeparam>
        /// <param name="obj">Instance to be registered</param>
        /// <param name="lifetimeManager">Scope of instance</param>
        /// <param name="containerName">Name of the container where to register the instance</param>
        public static void RegisterInstance<T>(object obj,
            LifetimeManager lifetimeManager, string containerName)
        {
            Tracer.TraceVerboseEntered();

            GetUnityContainer(containerName).RegisterInstance(typeof(T), obj, lifetimeManager);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Registers a named instance to the DI container.
        /// </summary>
        /// <typeparam name="T">Type of the instance to be registered</typeparam>
        /// <param name="name">Name of registered instance</param>
        /// <param name="obj">Instance to be registered</param>
        /// <param name="lifetimeManager">Scope of instance</param>
        /// <param name="containerName">Name of the container where to register the instance</param>
        public static void RegisterInstance<T>(string name, object obj,
            LifetimeManager lifetimeManager, string containerName)
        {
            Tracer.TraceVerboseEntered();

            GetUnityContainer(containerName).RegisterInstance(typeof(T), name, obj, lifetimeManager);

            Tracer.TraceVerboseLeaving();
        }
        
        /// <summary>
        /// Set a Unity Container.
        /// </summary>
        /// <param name="unityContainer">Instance of Unity Container.</param>
        public static void SetUnityContainer(IUnityContainer unityContainer)
        {
            SetUnityContainer(unityContainer, UnityContainerName);
        }

        /// <summary>
        /// Set a Unity Container.
        /// </summary>
        /// <param name="unityContainer">Instance of Unity Container.</param>
        /// <param name="containerName">Name of the container to be set.</param>
        public static void SetUnityContainer(IUnityContainer unityContainer, string containerName)
        {
            Tracer.TraceVerboseEntered();

            if (UnityContainers.ContainsKey(containerName))
            {
                UnityContainers[containerName] = unityContainer;
            }
            else
            {
                UnityContainers.Add(containerName, unityContainer);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Dispose Unity Container.
        /// </summary>
        public static void DisposeUnityContainer()
        {
            DisposeUnityContainer(UnityContainerName);
        }

        /// <summary>
        /// Dispose Unity Container.
        /// </summary>
        /// <param name="containerName">Name of the container to be disposed.</param>
        public static void DisposeUnityContainer(string containerName)
        {
            if (!UnityContainers.ContainsKey(containerName))
            {
                return;
            }

            UnityContainers[containerName].Dispose();
            UnityContainers.Remove(containerName);
        }

        /// <summary>
        /// Gets a Unity Container.
        /// </summary>
        /// <returns>Instance of IUnityContainer.</returns>
        private static IUnityContainer GetUnityContainer(string containerName)
        {
            if (UnityContainers.ContainsKey(containerName))
            {
                return UnityContainers[containerName];
            }

            Tracer.TraceVerboseEntered();
            
            try
            {
                var unityConfigurationFileName = Settings.Default.UnityConfigSource;
                var fileMap = new ExeConfigurationFileMap();

                var executingAssemblyDirectory = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory;

                fileMap.ExeConfigFilename = Path.Combine(executingAssemblyDirectory.FullName, unityConfigurationFileName);

                if (!File.Exists(fileMap.ExeConfigFilename))
                {
                    throw new ConfigurationErrorsException("Cannot find the required unity configuration file.");
                }

                var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap,
                    ConfigurationUserLevel.None);
                var unitySection = (UnityConfigurationSection)config.GetSection("unity");

                IUnityContainer unityContainer = new UnityContainer();

                unitySection.Containers[containerName].Configure(unityContainer);
                UnityContainers.Add(containerName, unityContainer);

                Tracer.TraceVerboseLeaving();

                return unityContainer;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Could not setup Unity container {0}", UnityContainerName);
                throw new ConfigurationErrorsException(ex.Message, ex);
            }
        }
    }
}
