/*
 * Builds a single Unity container on first use and exposes it through a static generic resolve
 * method, so callers obtain services, proxies, the mapper and the service wrapper factory without
 * constructing them. Lazy<T> with a factory is thread safe by default, so the registration methods
 * run once, in the order listed, before the first Resolve returns. Most registrations use Unity's
 * default transient lifetime, which gives a new instance on each resolve; the mapper instance and
 * the service wrapper factory are kept as singletons by the container.
 */
using System;
using AutoMapper;
using Microsoft.Practices.Unity;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Factories;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ReportingService;
using SeldeVan.TechTool.BusinessOrchestrator.Services;
using SeldeVan.TechTool.ServiceWrapper;

namespace SeldeVan.TechTool.BusinessOrchestrator.Configuration
{
    /// <summary>
    /// Static class that configures the dependency injection container.
    /// </summary>
    public static class UnityConfiguration
    {
        /// <summary>
        /// If CreateUnityContainer throws, Lazy caches the exception, and every later Get call
        /// rethrows it instead of retrying.
        /// </summary>
        private static readonly Lazy<IUnityContainer> lazyUnityContainer = new Lazy<IUnityContainer>(CreateUnityContainer);

        private static IUnityContainer CreateUnityContainer()
        {
            var container = new UnityContainer();

            RegisterEswManagementServices(container);

            RegisterEswManagementProxies(container);

            RegisterMappers(container);

            RegisterProductServiceProxies(container);

            RegisterReportingServiceProxies(container);

            container.RegisterType<IServiceWrapperFactory, ServiceWrapperFactory>(new ContainerControlledLifetimeManager());

            return container;
        }

        /// <summary>
        /// Builds the shared container on the first call. An interface with no registration here
        /// cannot be resolved, so Unity throws.
        /// </summary>
        public static T Get<T>()
        {
            return lazyUnityContainer.Value.Resolve<T>();
        }

        private static void RegisterEswManagementProxies(UnityContainer container)
        {
            container.RegisterType<IEswManagementProxy, EswManagementProxy>();
        }

        private static void RegisterEswManagementServices(UnityContainer container)
        {
            container.RegisterType<IFldReadoutService, FldReadoutService>();
        }

        private static void RegisterMappers(UnityContainer container)
        {
            // Registers the already built AutoMapperConfiguration.Mapper, so every resolve of
            // IMapper returns that one shared instance.
            container.RegisterInstance<IMapper>(AutoMapperConfiguration.Mapper, new ContainerControlledLifetimeManager());
            container.RegisterType<IEswManagementFactory, EswManagementFactory>();
        }

        private static void RegisterProductServiceProxies(UnityContainer container)
        {
            container.RegisterType<IProductServiceProxy, ProductServiceProxy>();
        }

        private static void RegisterReportingServiceProxies(UnityContainer container)
        {
            container.RegisterType<IReportingServiceProxy, ReportingServiceProxy>();
        }
    }
}
