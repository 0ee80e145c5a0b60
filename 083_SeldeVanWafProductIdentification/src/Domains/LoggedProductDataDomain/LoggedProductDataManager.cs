/*
 * Starts a priority readout of logged product data for one product and reports the end of that
 * readout through the ReadoutFinished event. StartDataReadOut first subscribes this instance to a
 * status service as its callback target, then sends the start request through a separate service
 * proxy. The subscription stays open only while the readout runs. It is dropped when the start is
 * refused or throws, or when StatusChanged later reports an error or any status other than
 * HiPrioritizedRunning. The statusService field is the state these steps share: non-null means a
 * subscription is open, and unsubscribing resets it to null.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.LoggedProductDataDomain
{
    using System;
    using System.ServiceModel;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.LoggedProductData.Services;
    using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.LoggedProductDataDomain.Exceptions;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
    using ServicesChassisId = SeldeVan.Waf.Services.Common.ChassisId;

    /// <summary>
    /// LPD Domain
    /// </summary>
    public class LoggedProductDataManager : ILoggedProductDataManager, ILoggedProductDataStatusCallback
    {
        private IServiceFactory serviceFactory;
        /// <summary>
        /// Status subscription opened by RegisterStatusCallbacks. It is null whenever no
        /// subscription is open, which lets UnRegisterStatusCallbacks be called again without
        /// effect.
        /// </summary>
        private IService<ILoggedProductDataSubscribeStatus> statusService;
        public event ReadoutFinishedEventArgsHandler ReadoutFinished;

        /// <summary>
        /// Handler for finished readout
        /// </summary>
        public delegate void ReadoutFinishedEventArgsHandler(object sender, ReadoutFinishedEventArgs e);

        private void OnReadoutFinished(ReadoutFinishedEventArgs e)
        {
            if (this.ReadoutFinished != null)
            {
                this.ReadoutFinished(this, e);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggedProductDataManager"/> class.
        /// </summary>
        /// <param name="serviceFactory">Service factory</param>
        public LoggedProductDataManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// Start the DataReadOut
        /// </summary>
        /// <param name="product">The product</param>
        /// <returns>Was readout started</returns>
        public bool StartDataReadOut(IEswpsProduct product)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(product);
            bool readoutStarted = false;

            // The subscription is made before the request is sent, so the callback channel already
            // exists when the service accepts the readout. A failed subscription is only traced,
            // so the start request is still sent.
            RegisterStatusCallbacks();

            if (StartReadOut(product))
            {
                readoutStarted = true;
            }
            else
            {
                // A refused start leaves no subscription open. When StartReadOut throws instead,
                // this line is skipped, but StartReadOut has already unsubscribed in its catch
                // block and the exception reaches the caller.
                UnRegisterStatusCallbacks();
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving(readoutStarted);
            return readoutStarted;
        }

        /// <summary>
        /// Returns true only when the response has no error, its status is HiPrioritizedRunning or
        /// Unknown, and its requestQueued flag is set. Example: status Unknown with requestQueued
        /// true gives true; any other status gives false whatever the flag says. A response error
        /// becomes DataReadoutNotStartedException.
        /// </summary>
        private bool StartReadOut(IEswpsProduct product)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(product);

            DataReadoutRequest request;
            StartDataReadoutResponse response;
            IService<ILoggedProductData> service = this.serviceFactory.GetLoggedProductDataService();
            bool requestQueued = false;

            try
            {
                request = new DataReadoutRequest();
                request.ProductId = product.ProductIdentifier.ProductId;
                request.ChassisId = CreateServiceChassisId(product.ChassisId);
                request.TypeOfReadout = ReadoutType.Priority;

                Tracer.TraceInformation("Intializing LoggedProductData readout");
                response = service.Proxy.StartDataReadOut(request);

                if (response.Error == null)
                {
                    if (response.CurrentReadoutStatus == ReadoutStatus.HiPrioritizedRunning || response.CurrentReadoutStatus == ReadoutStatus.Unknown)
                    {
                        requestQueued = response.requestQueued;
                    }

                    if (requestQueued)
                    {
                        Tracer.TraceInformation("LoggedProductData readout started. LPDStatus=" + response.CurrentStatus);
                    }
                    else
                    {
                        Tracer.TraceInformation("LoggedProductData readout was NOT started. LPDStatus=" + response.CurrentStatus);
                    }
                }
                else
                {
                    Tracer.TraceError(response.Error.Description);
                    if (response.Error.InnerError != null)
                    {
                        Tracer.TraceError(response.Error.InnerError.Description);
                    }

                    // Thrown inside the try, so the catch below also unsubscribes before the
                    // localized readout-not-started warning goes up to the caller.
                    throw new DataReadoutNotStartedException();
                }
            }
            catch (Exception)
            {
                // Any exception raised inside the try, including a null product part, releases the
                // status subscription before it is rethrown unchanged.
                this.UnRegisterStatusCallbacks();
                Tracer.TraceError("Failed to start LPD readout.");
                throw;
            }
            finally
            {
                // The request proxy is closed on every path. The status subscription is a separate
                // channel and stays open here.
                service.Close();
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving(requestQueued);
            return requestQueued;
        }

        /// <summary>
        /// Register status callbacks
        /// </summary>
        private void RegisterStatusCallbacks()
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            try
            {
                // Wrapping this instance in the InstanceContext lets the service call
                // StatusChanged back on it over the status channel.
                InstanceContext context = new InstanceContext(this);
                this.statusService = serviceFactory.GetLoggedProductDataServiceStatus(context);
                this.statusService.Proxy.SubscribeStatus();
            }
            catch (Exception error)
            {
                // Subscription errors are traced and swallowed. A partly created service is closed
                // and the field is cleared, so later unsubscribe calls skip it.
                Baf.Utility.Tracing.Tracer.TraceError("Failed to subscribe to LPD status events.");
                Baf.Utility.Tracing.Tracer.TraceException(error);
                if (this.statusService != null)
                {
                    // dispose now
                    this.statusService.Close();
                    this.statusService = null;
                }
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Unregister status callbacks
        /// </summary>
        private void UnRegisterStatusCallbacks()
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            // A null field means nothing is subscribed. Repeated calls, such as both checks in
            // StatusChanged firing for one response, are therefore no-ops.
            if (this.statusService != null)
            {
                try
                {
                    this.statusService.Proxy.UnsubscribeStatus();
                }
                catch (Exception error)
                {
                    Tracer.TraceException(error);
                }
                finally
                {
                    // Close runs even when UnsubscribeStatus throws, and the field is cleared
                    // afterwards in both cases.
                    this.statusService.Close();
                }

                this.statusService = null;
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Create Chassis id for service call
        /// </summary>
        /// <param name="id">Chassis Id</param>
        /// <returns>chassis id for service call</returns>
        private ServicesChassisId CreateServiceChassisId(ProductDomain.ChassisId id)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(id);
            ServicesChassisId result = null;
            // A null chassis id stays null instead of becoming an empty service object.
            if (id != null)
            {
                result = new ServicesChassisId()
                {
                    ChassisSeries = id.ChassisSeries, ChassisNumber = id.ChassisNumber
                };
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Status changed event handling
        /// </summary>
        /// <param name="response">Response</param>
        public void StatusChanged(DataReadoutResponse response)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(response);

            // Called by the status service through the callback contract. An error report ends the
            // readout and raises ReadoutFinished with PrioOneFinished set to true.
            if (response.Error != null)
            {
                Tracer.TraceWarning(response.Error.Description);             
                UnRegisterStatusCallbacks();
                this.OnReadoutFinished(new ReadoutFinishedEventArgs(true));
            }

            // Any status other than HiPrioritizedRunning also ends the priority readout. If an
            // error came with such a status, the unsubscribe here finds the field already null.
            if (response.CurrentStatus != ReadoutStatus.HiPrioritizedRunning)
            {
                UnRegisterStatusCallbacks();
                this.OnReadoutFinished(new ReadoutFinishedEventArgs(true));
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }
    }
}
