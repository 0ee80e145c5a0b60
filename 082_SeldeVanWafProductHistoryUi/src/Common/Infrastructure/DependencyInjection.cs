/*
 * Keeps one Unity container per name in a static dictionary and routes all resolving and instance
 * registration through it, using the name ProductHistoryUi by default. A container is built lazily
 * the first time its name is requested. It is built from the "unity" section of a configuration
 * file beside the executing assembly, whose file name comes from the UnityConfigSource setting.
 * Callers can put their own container in place with SetUnityContainer before the first lookup.
 * DisposeUnityContainer drops a container, so the next lookup rebuilds it from the file. Every
 * configuration failure surfaces as a ConfigurationErrorsException.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Reflection;

    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;

    using SeldeVan.Waf.ProductHistory.Ui.Properties;
    using SeldeVan.Baf.Utility.Tracing;

    #endregion

    /// <summary>
    /// A name is built from configuration at most once while it stays in the dictionary. Every
    /// overload below without a container name uses UnityContainerName.
    /// </summary>
    internal static class DependencyInjection
    {
        #region Constants and Fields

        /// <summary>
        ///     Default name of the unity container
        /// </summary>
        private const string UnityContainerName = "ProductHistoryUi";

        /// <summary>
        ///     Collection of registered unity containers
        /// </summary>
        private static readonly Dictionary<string, IUnityContainer> unityContainers = new Dictionary<string, IUnityContainer>();

        #endregion

        #region Properties

        /// <summary>
        ///     Gets the registered unity containers.
        /// </summary>
        /// <value>The registered unity containers.</value>
        private static Dictionary<string, IUnityContainer> UnityContainers
        {
            get { return unityContainers; }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Resolves a registered instance in the default unity container.
        /// </summary>
        /// <typeparam name="T">The registered type</typeparam>
        /// <returns>A resolved object.</returns>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Using the name suffix instead")]
        public static T Resolve<T>()
        {
            // The default container is built from the configuration file on first use, so the
            // first Resolve can fail with a ConfigurationErrorsException.
            return Resolve<T>(UnityContainerName);
        }

        /// <summary>
        ///     Resolves a registered instance in a unity container.
        /// </summary>
        /// <typeparam name="T">The registered type</typeparam>
        /// <param name="containerName">The unity container</param>
        /// <returns>A resolved object.</returns>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Using the name suffix instead")]
        public static T Resolve<T>(string containerName)
        {
            Tracer.TraceVerboseEntered();

            var container = GetUnityContainer(containerName);
            // Unity resolves the unnamed registration of T, so instances registered under a name
            // are not returned here. An unregistered interface makes Unity throw, while an
            // unregistered concrete class is built by Unity itself.
            var resolved = container.Resolve<T>();

            Tracer.TraceVerboseLeaving();

            return resolved;
        }

        /// <summary>
        ///     Registers an instance in the default unity container.
        /// </summary>
        /// <typeparam name="T">The type to register with BAF depdendency injection</typeparam>
        /// <param name="obj">The object to be registered</param>
        public static void RegisterInstance<T>(object obj)
        {
            // ContainerControlledLifetimeManager makes the container hand out this same instance
            // on every resolve for as long as the container lives.
            RegisterInstance<T>(obj, new ContainerControlledLifetimeManager());
        }

        /// <summary>
        ///     Registers an instance in the default unity container.
        /// </summary>
        /// <typeparam name="T">The type to register with BAF depdendency injection</typeparam>
        /// <param name="name">The instance name</param>
        /// <param name="obj">The object to be registered</param>
        public static void RegisterInstance<T>(string name, object obj)
        {
            // The name keeps this registration apart from the unnamed one for the same type, so
            // both can exist side by side. Resolve in this class reaches only the unnamed one.
            RegisterInstance<T>(name, obj, new ContainerControlledLifetimeManager());
        }

        /// <summary>
        ///     Registers an instance in the default unity container.
        /// </summary>
        /// <typeparam name="T">The type to register with BAF depdendency injection</typeparam>
        /// <param name="obj">The object to be registered</param>
        /// <param name="lifetimeManager">The managing policy to be used by unity container for the registered instance</param>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Using the name suffix instead")]
        public static void RegisterInstance<T>(object obj, LifetimeManager lifetimeManager)
        {
            RegisterInstance<T>(obj, lifetimeManager, UnityContainerName);
        }

        /// <summary>
        ///     Registers an instance in the default unity container.
        /// </summary>
        /// <typeparam name="T">The type to register with BAF depdendency injection</typeparam>
        /// <param name="name">The instance name</param>
        /// <param name="obj">The object to be registered</param>
        /// <param name="lifetimeManager">The managing policy to be used by unity container for the registered instance</param>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Using the name suffix instead")]
        public static void RegisterInstance<T>(string name, object obj, LifetimeManager lifetimeManager)
        {
            RegisterInstance<T>(name, obj, lifetimeManager, UnityContainerName);
        }

        /// <summary>
        ///     Registers an instance in a registered unity container.
        /// </summary>
        /// <typeparam name="T">The type to register with BAF depdendency injection</typeparam>
        /// <param name="obj">The object to be registered</param>
        /// <param name="lifetimeManager">The managing policy to be used by unity container for the registered instance</param>
        /// <param name="containerName">The unity container</param>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Using the name suffix instead")]
        public static void RegisterInstance<T>(object obj, LifetimeManager lifetimeManager, string containerName)
        {
            Tracer.TraceVerboseEntered();

            var container = GetUnityContainer(containerName);
            // The instance is registered under typeof(T), not under its own runtime type, so it is
            // found by asking for T. A later registration for the same T replaces what Resolve<T>
            // returns.
            container.RegisterInstance(typeof(T), obj, lifetimeManager);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        ///     Registers an instance in a registered unity container.
        /// </summary>
        /// <typeparam name="T">The type to register with BAF depdendency injection</typeparam>
        /// <param name="name">The instance name</param>
        /// <param name="obj">The object to be registered</param>
        /// <param name="lifetimeManager">The managing policy to be used by unity container for the registered instance</param>
        /// <param name="containerName">The unity container</param>
        [SuppressMessage("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "Using the name suffix instead")]
        public static void RegisterInstance<T>(string name, object obj, LifetimeManager lifetimeManager, string containerName)
        {
            Tracer.TraceVerboseEntered();

            var container = GetUnityContainer(containerName);
            container.RegisterInstance(typeof(T), name, obj, lifetimeManager);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        ///     Sets a registered unity container in the default unity container.
        /// </summary>
        /// <param name="unityContainer">The unity container</param>
        public static void SetUnityContainer(IUnityContainer unityContainer)
        {
            SetUnityContainer(unityContainer, UnityContainerName);
        }

        /// <summary>
        ///     Sets a registered unity container in a registered unity container.
        /// </summary>
        /// <param name="unityContainer">The container to use.</param>
        /// <param name="containerName">The unity container</param>
        public static void SetUnityContainer(IUnityContainer unityContainer, string containerName)
        {
            Tracer.TraceVerboseEntered();

            // An existing entry is overwritten without disposing the container it held, so that
            // container remains the caller's to dispose. Setting a container before the first
            // lookup means the configuration file is never read for this name.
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
        ///     Disposes the default unity container.
        /// </summary>
        public static void DisposeUnityContainer()
        {
            DisposeUnityContainer(UnityContainerName);
        }

        /// <summary>
        ///     Disposes a unity container.
        /// </summary>
        public static void DisposeUnityContainer(string containerName)
        {
            // Unknown names, including ones already disposed, are ignored, so a repeated call does
            // nothing.
            if (!UnityContainers.ContainsKey(containerName))
            {
                return;
            }

            // Disposal comes before removal. After removal, the next Resolve or RegisterInstance
            // for this name builds a fresh container from the file, and all earlier registrations
            // are gone.
            UnityContainers[containerName].Dispose();
            UnityContainers.Remove(containerName);
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Gets the unity container.
        /// </summary>
        /// <param name="containerName">The unity container to be returned</param>
        /// <returns>The unity container</returns>
        private static IUnityContainer GetUnityContainer(string containerName)
        {
            Tracer.TraceVerboseEntered();

            // Cached containers are returned directly, so the file is read at most once per name
            // until that container is disposed.
            if (UnityContainers.ContainsKey(containerName))
            {
                return UnityContainers[containerName];
            }

            try
            {
                // The file name is combined with the directory of the executing assembly, not the
                // working directory. As with any Path.Combine call, an absolute UnityConfigSource
                // replaces that directory.
                var fileMap = new ExeConfigurationFileMap
                              {
                                  ExeConfigFilename =
                                      Path.Combine(
                                          new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName,
                                          Settings.Default.UnityConfigSource)
                              };

                // The missing-file check gives a clear message before any parsing. Like every
                // other failure in this block, it is caught below and wrapped.
                if (!File.Exists(fileMap.ExeConfigFilename))
                {
                    throw new ConfigurationErrorsException("Cannot find the required unity configuration file.");
                }

                var configuration = ConfigurationManager.OpenMappedExeConfiguration(
                    fileMap,
                    ConfigurationUserLevel.None);

                // A missing "unity" section, or a section with no container of this name, makes
                // the next lines fail, and the catch turns that into a
                // ConfigurationErrorsException.
                var unitySection = (UnityConfigurationSection)configuration.GetSection("unity");
                IUnityContainer container = new UnityContainer();

                unitySection.Containers[containerName].Configure(container);

                // The container is cached only after it was configured successfully. A failed
                // attempt leaves no entry, so the next call tries the file again.
                UnityContainers.Add(containerName, container);

                Tracer.TraceVerboseLeaving();

                return container;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // The original message is kept and the cause is attached as the inner exception,
                // so callers need to catch only ConfigurationErrorsException. A
                // ConfigurationErrorsException thrown above is wrapped once more.
                throw new ConfigurationErrorsException(exception.Message, exception);
            }
        }

        #endregion
    }
}
