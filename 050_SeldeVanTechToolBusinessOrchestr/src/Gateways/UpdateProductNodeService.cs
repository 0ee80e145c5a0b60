/*
 * Hosts a WCF endpoint whose only operation, WakeUp, prepares an ECU lock synchronization service
 * and subscribes it to product updates, until one call succeeds. The service is either injected
 * through the constructor or built by Initialize from ESW management, product service and state
 * provider watcher proxies that share the AutoMapper configuration. The single-instance,
 * single-concurrency behavior makes one object serve all calls one at a time, which is what lets
 * the unlocked isInitialized flag stop a second subscription. Disposing releases the
 * synchronization service, whether it was created here or injected.
 */
namespace SeldeVan.TechTool.BusinessOrchestrator.Gateways
{
    using System;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.TechTool.BusinessOrchestrator.Configuration;
    using SeldeVan.TechTool.BusinessOrchestrator.Model.Factories;
    using SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm;
    using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;
    using SeldeVan.TechTool.BusinessOrchestrator.Proxies.StateProvider;
    using SeldeVan.TechTool.BusinessOrchestrator.Services;
    using SeldeVan.TechTool.ServiceWrapper;
    using SeldeVan.Baf.StateProvider;
    using SeldeVan.Waf.ServiceContract.BusinessOrchestrator;
    using System.ServiceModel;

    /// <summary>
    /// The gateway for the product update service
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class UpdateProductNodeService : IUpdateProductNodeService, IDisposable
    {
        /// <summary>
        /// The ECU lock synchronization service
        /// </summary>
        private IEcuLockSynchronizationService ecuLockSynchronizationService;

        /// <summary>
        /// Indicates whether this instance has been initialized
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// True if this instance is disposed
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateProductNodeService"/> class
        /// </summary>
        public UpdateProductNodeService()
        {
            // Only this constructor traces; it leaves the synchronization service null so that
            // Initialize builds it on the first WakeUp.
            Tracer.TraceVerbose("UpdateProductNodeService is alive");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateProductNodeService"/> class
        /// </summary>
        /// <param name="ecuLockSynchronizationService">The ECU lock synchronization service</param>
        public UpdateProductNodeService(IEcuLockSynchronizationService ecuLockSynchronizationService)
        {
            // A non-null value here makes Initialize skip building the proxies, yet this instance
            // still disposes it in Dispose.
            this.ecuLockSynchronizationService = ecuLockSynchronizationService;
        }

        /// <summary>
        /// Initializes required objects
        /// </summary>
        private void Initialize()
        {
            Tracer.TraceVerboseEntered();

            if (this.ecuLockSynchronizationService != null)
            {
                // NOTE: ecuLockSynchronizationService was injected
                return;
            }

            // One wrapper factory is shared by the ESW management and product service proxies; the
            // state provider watcher proxy is built from its own StateProviderFactory instead.
            IServiceWrapperFactory serviceWrapperFactory = new ServiceWrapperFactory();

            EswManagementProxy eswManagementProxy = new EswManagementProxy(serviceWrapperFactory, new EswManagementFactory(AutoMapperConfiguration.Mapper), AutoMapperConfiguration.Mapper);
            ProductServiceProxy productServiceProxy = new ProductServiceProxy(serviceWrapperFactory, AutoMapperConfiguration.Mapper);
            StateProviderWatcherProxy stateProviderWatcherProxy = new StateProviderWatcherProxy(new StateProviderFactory(), AutoMapperConfiguration.Mapper);

            // This class keeps no reference to the three proxies; only the synchronization service
            // holds them from here on.
            this.ecuLockSynchronizationService = new EcuLockSynchronizationService(eswManagementProxy, productServiceProxy, stateProviderWatcherProxy);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Invoked when the service is awakened
        /// </summary>
        [OperationBehaviorAttribute]
        public void WakeUp()
        {
            // Repeated WakeUp calls return here, so the subscription below happens at most once
            // per instance; with ConcurrencyMode.Single, two calls cannot pass this check at the
            // same time.
            if (this.isInitialized)
            {
                return;
            }

            Tracer.TraceVerbose("UpdateProductNodeService has just woken up.");
            this.Initialize();

            // Initialize guarantees the field is non-null at this point, either injected or just
            // built.
            this.ecuLockSynchronizationService.SubscribeToProductUpdates();

            // Set only once the subscription is made, so a wake-up that failed is tried again by
            // the next one.
            this.isInitialized = true;
        }

        #region Dispose

        /// <summary>
        /// Releases the resources allocated by this instance
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Once managed cleanup has run, the finalizer has nothing left to do, so it is taken
            // off the finalization queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizes this instance of <see cref="UpdateProductNodeService"/> 
        /// class even if the client does not call the <see cref="UpdateProductNodeService.Dispose()"/> method
        /// </summary>
        ~UpdateProductNodeService()
        {
            // Dispose(false) returns at once, so the finalizer releases nothing and only writes
            // the trace.
            this.Dispose(false);
            Tracer.TraceVerbose("UpdateProductNodeService is dead");
        }

        /// <summary>
        /// Releases the unmanaged resources used by this instance and optionally releases the managed resources
        /// </summary>
        /// <param name="isDisposing">
        /// True to release both managed and unmanaged resources; false to release only unmanaged resources
        /// </param>
        private void Dispose(bool isDisposing)
        {
            // The synchronization service is a managed object, so the finalizer path releases
            // nothing, and the isDisposed flag turns a second Dispose call into a no-op.
            if (!isDisposing || this.isDisposed)
            {
                return;
            }

            if (this.ecuLockSynchronizationService != null)
            {
                this.ecuLockSynchronizationService.Dispose();
            }

            // The flag is set only after the service's Dispose returns, so if that call throws, a
            // later Dispose tries again.
            this.isDisposed = true;
        }

        #endregion
    }
}
