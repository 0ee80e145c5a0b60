/*
 * Subscribes this object to the product status service as the target of its callbacks, and raises
 * a notification each time the product enters the Serving state. Subscribe must run first: it
 * builds the service manager around an InstanceContext that wraps this instance, registers for
 * status callbacks and, only on success, hooks the channel's Faulted event. ReportStatus compares
 * each incoming report with the last stored status, so consecutive Serving reports raise nothing
 * after the first. A channel fault detaches the handler, closes the service and raises
 * ChannelFault. Dispose releases the service manager once.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService
{
    using System;
    using System.ServiceModel;
    using Common.Infrastructure;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.Core.Common;
    using SeldeVan.Waf.ProductService.Services;

    /// <summary>
    /// Manages status information from ProductService.
    /// </summary>
    public class ProductServiceStatusManager : IProductServiceStatusManager, IProductServiceStatusClient, IDisposable
    {
        /// <summary>
        /// Fired when changes to product status occur.
        /// </summary>
        public event EventHandler<StatusChangedEventArgs> StatusChangedEventHandler;

        /// <summary>
        /// Fired when channel faults during operation.
        /// </summary>
        public event EventHandler ChannelFault;

        /// <summary>
        /// The <see cref="ServiceFactory"/>.
        /// </summary>
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// The <see cref="ServiceManager"/>.
        /// </summary>
        private ServiceManager<IProductServiceStatus> serviceManager;

        /// <summary>
        /// The latest product status received.
        /// </summary>
        private ProductStatusType? lastProductStatusType;

        /// <summary>
        /// Boolean flag telling if this object is disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductServiceStatusManager"/> class.
        /// </summary>
        /// <param name="serviceFactory">The <see cref="IServiceFactory"/>.</param>
        public ProductServiceStatusManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// Subscribes to changes in ProductService status.
        /// </summary>
        /// <returns>True if subscription was successfull, otherwise false.</returns>
        public bool Subscribe()
        {
            Tracer.TraceVerboseEntered();

            // Wrapping this instance in the InstanceContext is what lets the service deliver its
            // callbacks, such as ReportStatus, to this object.
            var instanceContext = new InstanceContext(this);
            this.serviceManager = new ServiceManager<IProductServiceStatus>(this.serviceFactory, instanceContext);

            // When the response carries an Error, control falls through to return false; the
            // service manager stays assigned, but no Faulted handler is attached.
            var registerResponse = this.serviceManager.Service.Proxy.RegisterStatusCallback(new RegisterStatusCallbackRequest());
            if (registerResponse.Error != null)
            {
                Tracer.TraceWarning("Not possible to register callbacks from ProductServiceStatus.");
                Tracer.TraceError(registerResponse.Error.Description);
            }
            else
            {
                Tracer.TraceVerbose("Successfully subscribed to callbacks from ProductServiceStatus. CallbackId=" + registerResponse.StatusCallbackRequestId);
                // The fault handler is hooked only after a successful registration, so only a
                // subscribed channel reports faults through ChannelFault.
                this.serviceManager.Service.Faulted += this.FactoryFaulted;
                return true;
            }

            Tracer.TraceVerboseLeaving();
            return false;
        }

        /// <summary>
        /// Report status from ProductService and fire <see cref="StatusChangedEventHandler"/>.
        /// </summary>
        /// <param name="reportStatusResponse">The <see cref="ReportStatusResponse"/>.</param>
        public void ReportStatus(ReportStatusResponse reportStatusResponse)
        {
            Tracer.TraceVerboseEntered();

            // lastProductStatusType starts as null, so the very first Serving report also raises
            // the event. For the reports Serving, Serving, non-Serving, Serving, the event fires
            // on the first and the fourth.
            if (reportStatusResponse.ProductStatus == ProductStatusType.Serving
                && this.lastProductStatusType != ProductStatusType.Serving)
            {
                // Going to serving, reload schemas.
                this.RaiseEvent(this.StatusChangedEventHandler, new StatusChangedEventArgs());
            }

            // Every status is stored, including non-Serving ones, so a later return to Serving
            // raises the event again.
            this.lastProductStatusType = reportStatusResponse.ProductStatus;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Is called when the service faults during operation.
        /// </summary>
        private void FactoryFaulted()
        {
            Tracer.TraceVerboseEntered();

            // Detaching before Close means this handler is no longer registered with the service
            // while it is being closed.
            this.serviceManager.Service.Faulted -= this.FactoryFaulted;
            this.serviceManager.Service.Close();

            this.RaiseEvent(ChannelFault);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        /// <param name="disposing">The value indicating whether to dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // This guard makes repeated Dispose calls do nothing.
            if (this.disposed)
            {
                return;
            }

            // serviceManager is null when Subscribe never ran, and then there is nothing to
            // release.
            if (disposing && this.serviceManager != null)
            {
                try
                {
                    // Any failure here is logged rather than rethrown, so disposed is still set to
                    // true afterwards.
                    this.serviceManager.Dispose();
                }
                catch (Exception ex)
                {
                    Tracer.TraceWarning("Could not dispose service manager: {0}", ex.Message);
                }
            }

            this.disposed = true;
        }
    }
}
