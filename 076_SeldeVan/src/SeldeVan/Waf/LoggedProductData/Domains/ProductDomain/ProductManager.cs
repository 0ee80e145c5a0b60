/*
 * Connects a product record to a remote product service over WCF and drives parameter readouts,
 * key-off tracking and a movement watchdog. InitProductManager looks up the product and opens two
 * channels with this object as the callback target: a status callback channel and a duplex
 * extended channel. ReadoutData queues StartReadOut, which sends a non-blocking DataRequest; its
 * result arrives later through DataRequestComplete and is turned into a StatusChangedEvent by
 * HandleReadProductParametersResponse. The cancel, key-off and running/moving flags are static, so
 * every instance shares them, and the worker threads read them between steps. StartMovementCheck
 * polls two parameters until the product runs or moves and then cancels the readout.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Threading;

    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.LoggedProductData.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.EventArgs;
    using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Exceptions;
    using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Extensions;
    using SeldeVan.Waf.LoggedProductData.Proxies;
    using SeldeVan.Waf.LoggedProductData.Properties;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.Services.Common;
    using SeldeVan.Waf.Utility.ExceptionManagement;

    using DataTasks = SeldeVan.Waf.ProductService.Services.DataTasks;
    using RequestPriorityType = SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common.RequestPriorityType;
    using SystemTasks = SeldeVan.Waf.ProductService.Services.SystemTasks;

    public class ProductManager : IProductManager, IProductServiceStatusClient, IProductServiceClient
    {
        /// <summary>
        /// Chooses which task AddTasksByFilter builds for each node: a ReadParametersTask that
        /// reads values, or a GetParametersMetadataTask that reads metadata only.
        /// </summary>
        private enum RequestType
        {
            ReadParameters,
            GetParametersMetadata
        }

        /// <summary>
        /// Source of every service channel. Several calls open a fresh channel per request and
        /// close it in a finally block. The status channel and the extended channel are kept in
        /// fields.
        /// </summary>
        private readonly IServiceFactory _serviceFactory;

        /// <summary>
        /// The three flags below are static and volatile, and their properties also read and write
        /// them under their own lock. A cancel, readout or movement state set by one instance or
        /// thread is therefore seen by all of them.
        /// </summary>
        private static readonly object _cancelLock = new object();

        private static readonly object _ongoingLock = new object();

        private static volatile bool _isStopping;

        private static volatile bool _ongoingReadoutExists;

        private static volatile bool _movementCheckIsStopping;

        private static readonly object _stopMovementLock = new object();

        /// <summary>
        /// Milliseconds that HandleReadProductParametersResponse sleeps after the completion
        /// callback, before it asks the service for statistics and results. The constructor seeds
        /// it from the DelayAfterReadout setting.
        /// </summary>
        internal int DelayAfterReset { private get; set; }

        /// <summary>
        /// When true, StartThread runs work inline on the calling thread instead of the thread
        /// pool. ReadoutData, StartMovementCheck and DataRequestComplete then return only after
        /// their work and events have finished.
        /// </summary>
        internal bool DisableThreading { private get; set; }

        /// <summary>
        /// StopMovementCheck sets this to end the PollMovement loop. The loop checks it once per
        /// poll, so a stop can take up to one sleep interval to take effect.
        /// </summary>
        protected static bool MovementCheckIsStopping
        {
            get
            {
                lock (_stopMovementLock)
                {
                    return _movementCheckIsStopping;
                }
            }

            set
            {
                lock (_stopMovementLock)
                {
                    _movementCheckIsStopping = value;
                }
            }
        }

        protected static bool OngoingReadout
        {
            get
            {
                lock (_ongoingLock)
                {
                    return _ongoingReadoutExists;
                }
            }

            set
            {
                lock (_ongoingLock)
                {
                    _ongoingReadoutExists = value;
                }
            }
        }

        /// <summary>
        /// Cancel flag shared by all instances. CancelReadout sets it, ReadoutParametersAsync
        /// refuses to send while it is set, and GetResultStatus turns it into a Cancelled or
        /// aborted status and then clears it. InitProductManager also clears it for a new session.
        /// </summary>
        protected static bool Canceling
        {
            get
            {
                lock (_cancelLock)
                {
                    return _isStopping;
                }
            }

            set
            {
                lock (_cancelLock)
                {
                    _isStopping = value;
                }
            }
        }

        /// <summary>
        /// ReportStatus sets this on a KeyOff status and clears it on Connected or KeyOn;
        /// InitProductManager also clears it. While it is set, GetProductTime returns the default
        /// time, ReadoutParametersByCodes returns an empty list and ReadoutParametersAsync throws
        /// KeyOffDetectedException.
        /// </summary>
        private static bool _keyOffHasOccurred;

        /// <summary>
        /// PollMovement sets this when it detects motion, and StartMovementCheck clears it.
        /// StartReadOut and GetResultStatus use it to report AbortedEngineRunning instead of a
        /// plain Aborted or Cancelled status.
        /// </summary>
        private static bool _productIsRunningOrMoving;

        /// <summary>
        /// The status channel is static, so a later registration by any instance first unregisters
        /// and closes the channel held here. Its InstanceContext wraps the instance that
        /// registered, and that instance receives the ReportStatus calls.
        /// </summary>
        private static IService<IProductServiceStatus> _productServiceStatus;

        /// <summary>
        /// Duplex channel used only for the non-blocking readout request. Its InstanceContext wraps
        /// this instance, so DataRequestProgress and DataRequestComplete are delivered here.
        /// </summary>
        private IService<IProductServiceExtended> _productServiceExtended;

        /// <summary>
        /// Id returned by RegisterStatusCallback and sent back in CancelStatusCallback. While it is
        /// empty, RegisterForProductServiceStatusCallbacks does not unregister before it opens a
        /// new channel.
        /// </summary>
        private static string _productServiceStatusCallbackId = string.Empty;

        public ProductManager(IServiceFactory serviceFactory)
        {
            _serviceFactory = serviceFactory;
            DelayAfterReset = Settings.Default.DelayAfterReadout;
        }

        /// <summary>
        /// The finalizer closes the extended channel if one is still open.
        /// CloseProductServiceExtended traces any exception, so none escapes the finalizer thread.
        /// </summary>
        ~ProductManager()
        {
            CloseProductServiceExtended();
        }

        public event EventHandler<StateEventArgs> StatusChangedEvent;

        public event EventHandler<ProgressEventArgs> ProgressChangedEvent;

        public event EventHandler<MovementEventArgs> MovementChangedEvent;

        public event EventHandler<FilterReadoutCompletedEventArgs> FilterReadoutCompletedEvent;

        /// <summary>
        /// Id of the DataRequest in flight. It is stored only after the service accepts the request
        /// and is cleared when the request completes or sending fails. CancelReadout needs it to
        /// target the request.
        /// </summary>
        private string _currentRequestGuid;

        /// <summary>
        /// Request handed to the worker in StartReadOut. GetReadoutResult reads its FilterId and
        /// ReadOutCodes rebuilds the metadata request from it, so
        /// HandleReadProductParametersResponse clears it only after both have run.
        /// </summary>
        private WorkerRequestData _currentWorkerRequestData;

        public bool Selected { get; set; }

        public ProductUser User { get; set; }

        public LPDProduct LpdProduct { get; set; }

        /// <summary>
        /// Assigning null drops every handler at once, including handlers added by other callers.
        /// </summary>
        public void ClearListenersForStatusChangedEvent()
        {
            StatusChangedEvent = null;
        }

        /// <summary>
        /// Returns true only when the product lookup finds a product. It then stores the product
        /// and user, clears the cancel and key-off flags and opens both service channels. Any
        /// exception, such as a null user when its id is traced, is traced and gives false.
        /// </summary>
        public bool InitProductManager(ProductUser user, string chassisSeries, string chassisNumber, string productId)
        {
            Tracer.TraceVerboseEntered();

            bool isSuccessful = false;

            try
            {
                var product = GetLpdProductToReadout(chassisSeries, chassisNumber, productId);

                if (product != null)
                {
                    LpdProduct = product;
                    User = user;
                    isSuccessful = true;
                    Canceling = false;
                    _keyOffHasOccurred = false;
                    // A failed status registration is traced inside
                    // RegisterForProductServiceStatusCallbacks and does not change the result. An
                    // exception while opening the extended channel reaches the catch below and
                    // turns the result back to false.
                    RegisterForProductServiceStatusCallbacks();
                    InitProductServiceExtended();
                    Tracer.TraceInformation("Init succeeded, ProductId: {0}, UserId: {1}", product.ProductId, user.UserId);
                }
                else
                {
                    Tracer.TraceInformation("Init NOT succeeded");
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                isSuccessful = false;
            }

            Tracer.TraceVerboseLeaving();

            return isSuccessful;
        }

        private void InitProductServiceExtended()
        {
            // Closing first keeps only one extended channel per instance when InitProductManager
            // is called again.
            CloseProductServiceExtended();

            _productServiceExtended = _serviceFactory.GetProductServiceExtended(new InstanceContext(this));
        }

        private void CloseProductServiceExtended()
        {
            try
            {
                if (_productServiceExtended == null)
                {
                    return;
                }

                _productServiceExtended.Close();
                _productServiceExtended = null;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
        }

        public void RegisterForProductServiceStatusCallbacks()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // An existing channel is unregistered first only when a callback id is also
                // stored.
                if (_productServiceStatus != null && !string.IsNullOrEmpty(_productServiceStatusCallbackId))
                {
                    UnregisterForProductServiceStatusCallbacks();
                }

                _productServiceStatus = _serviceFactory.GetProductServiceStatus(new InstanceContext(this));

                if (_productServiceStatus == null)
                {
                    return;
                }

                var request = new RegisterStatusCallbackRequest();
                var response = _productServiceStatus.Proxy.RegisterStatusCallback(request);

                // On error the previous callback id stays in place and only the error chain is
                // traced.
                if (response.Error == null)
                {
                    _productServiceStatusCallbackId = response.StatusCallbackRequestId;
                }
                else
                {
                   Tracer.TraceError(GetErrorMessage(response.Error));
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceVerboseLeaving();
        }

        public void UnregisterForProductServiceStatusCallbacks()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (_productServiceStatus != null)
                {
                    // Sends whatever callback id is currently stored, starting from the empty
                    // string before any registration has succeeded.
                    var response = _productServiceStatus.Proxy.CancelStatusCallback(new CancelStatusCallbackRequest { StatusCallbackRequestId = _productServiceStatusCallbackId });

                    if (response.Error != null)
                    {
                        Tracer.TraceError(GetErrorMessage(response.Error));
                    }
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
            finally
            {
                // The channel and its factory are closed and the field is nulled even when the
                // cancel call failed, so a later registration opens a fresh channel. Errors while
                // closing are traced only as warnings.
                try
                {
                    if (_productServiceStatus != null)
                    {
                        _productServiceStatus.Close();
                        _productServiceStatus.Factory.Close();
                    }

                    _productServiceStatus = null;
                }
                catch (Exception exception)
                {
                    Tracer.TraceWarning(exception.Message);
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Returns defaultProductTime with no engine hours when key-off has occurred. Otherwise it
        /// asks the service for cached product time in one blocking, high-priority task. A
        /// request-level error throws ProductServiceException.
        /// </summary>
        public ProductTimeData GetProductTime(DateTime defaultProductTime)
        {
            Tracer.TraceVerboseEntered();

            var productTimeData = new ProductTimeData { ProductTime = defaultProductTime };

            if (_keyOffHasOccurred)
            {
                Tracer.TraceInformation("Aborted due to key off");
                Tracer.TraceVerboseLeaving();
                return productTimeData;
            }

            var dataRequest = new DataRequest
                                  {
                                      TaskList = new List<Task>
                                                     {
                                                         new SeldeVan.Waf.ProductService.Services.DataTasks.GetVehicleTimeTask
                                                             {
                                                                 UseCachedData = true
                                                             }
                                                     },
                                      ServiceId = Settings.Default.ServiceId,
                                      ClientId = User.ClientId,
                                      DealerId = User.DealerId,
                                      UserId = User.UserId,
                                      ProductId = LpdProduct.ProductId,
                                      NonBlockingExecution = false,
                                      ParallelExecution = true,
                                      UseDefaultLanguage = false,
                                      Priority = SeldeVan.Waf.ProductService.Services.RequestPriorityType.High,
                                      LockTimeout = 500
                                  };

            var serviceContract = _serviceFactory.GetProductService();
            var response = serviceContract.Proxy.ExecuteDataRequest(dataRequest);

            if (response.Error != null)
            {
                throw new ProductServiceException(response.Error);
            }

            // The response of the single task is read at index 0 and cast to the time response
            // type.
            var vehicleTimeResponse = ((SeldeVan.Waf.ProductService.Services.DataTasks.GetVehicleTimeResponse)response.TaskResponseList[0]);

            // A product time in 1970 or earlier is not used, so the caller's default stays. Engine
            // hours are copied in both cases.
            if (vehicleTimeResponse.VehicleTime.Year > 1970)
            {
                productTimeData.ProductTime = vehicleTimeResponse.VehicleTime;
            }

            productTimeData.EngineHours = vehicleTimeResponse.EngineHours;

            Tracer.TraceVerboseLeaving();

            return productTimeData;
        }

        /// <summary>
        /// Rebuilds a parameter from its metadata, global data and value XML and renders the value
        /// as text. v2 handles primitive records only; v1 also joins array elements with ':'. Any
        /// other version, a null parameter, a parameter without a value or an exception gives the
        /// empty string.
        /// </summary>
        public string GetParameterValueFromXml(Parameter parameter, ReadoutVersion version)
        {
            Tracer.TraceVerboseEntered();

            var value = string.Empty;

            try
            {
                if (parameter != null)
                {

                    if (version == ReadoutVersion.v2)
                    {
                        var parameterTea2Plus =
                            Torronix.ApciPlus.Tea2Plus.Entities.Tea2PlusParameter.CreateFromXmlDefinition(
                                parameter.MetadataAsXml,
                                parameter.GlobalDataAsXml);

                        parameterTea2Plus.ImportValueFromXml(parameter.ValueAsXml);

                        if (parameterTea2Plus.Value.HasValue)
                        {
                            switch (parameterTea2Plus.Value.RecordType)
                            {
                                case Torronix.ApciPlus.Architecture.ValueRecord.RecordType.PrimitiveRecord:
                                    {
                                        value = GetPrimitiveValue(parameterTea2Plus.Value);
                                    }
                                    break;
                                default:
                                    Tracer.TraceError(
                                        "Error, Record type not supported: {0}",
                                        parameterTea2Plus.Value.RecordType.ToString());
                                    break;
                            }
                        }
                    }

                    else if (version == ReadoutVersion.v1)
                    {
                        var parameterTea2 =
                            Torronix.ApciPlus.Tea2.Tea2Parameter.CreateFromXmlDefinition(
                                parameter.MetadataAsXml,
                                parameter.GlobalDataAsXml);
                        parameterTea2.ImportValueFromXml(parameter.ValueAsXml);

                        if (parameterTea2.Value.HasValue)
                        {
                            switch (parameterTea2.Value.RecordType)
                            {
                                case Torronix.ApciPlus.Architecture.ValueRecord.RecordType.PrimitiveRecord:
                                    {
                                        value = GetPrimitiveValue(parameterTea2.Value);
                                    }
                                    break;

                                case Torronix.ApciPlus.Architecture.ValueRecord.RecordType.ArrayRecord:
                                    {
                                        // Example: an array record holding 3 and 7 becomes "3:7".
                                        value = GetArrayValues((Torronix.ApciPlus.Architecture.ValueRecord.IArrayRecord)parameterTea2.Value, ":");
                                    }
                                    break;

                                default:
                                    Tracer.TraceError(
                                        "Error, Record type not supported: {0}",
                                        parameterTea2.Value.RecordType.ToString());
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceInformation("Value: {0}", value);

            Tracer.TraceVerboseLeaving();

            return value;
        }

        /// <summary>
        /// Subscribes Product_Running to MovementChangedEvent so that detected motion cancels the
        /// readout, then queues PollMovement. It returns true once the work is queued. Each call
        /// adds another subscription, and StopMovementCheck removes one.
        /// </summary>
        public bool StartMovementCheck(string engineHours, ReadoutVersion version)
        {
            Tracer.TraceVerboseEntered();

            this.MovementChangedEvent += Product_Running;
            var data = new MovementRequestData { EngineHours = engineHours, Version = version };

            try
            {
                // Cleared before polling so that a motion flag from an earlier check does not
                // change the status of the next readout.
                _productIsRunningOrMoving = false;

                this.StartThread(() => this.PollMovement(data));

                Tracer.TraceInformation("MovementCheck: Queued");

                return true;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                return false;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Only flags the poll loop to stop and unsubscribes Product_Running. A poll that is
        /// already running finishes its current check first.
        /// </summary>
        public void StopMovementCheck()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                MovementCheckIsStopping = true;
                this.MovementChangedEvent -= Product_Running;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Reads PIDs for the current product at very high priority. Failures give an empty or
        /// partial list rather than an exception.
        /// </summary>
        public List<Parameter> GetTea2Pids(List<Code> codes)
        {
            Tracer.TraceVerboseEntered();

            var parameterDataList = ReadoutTea2Pids(codes, LpdProduct.ProductId, true, SeldeVan.Waf.ProductService.Services.RequestPriorityType.VeryHigh);

            Tracer.TraceVerboseLeaving();
            return parameterDataList;
        }

        /// <summary>
        /// Reads codes for the current product at high priority. Key-off or any service error gives
        /// an empty list.
        /// </summary>
        public List<Parameter> GetParametersByCodes(List<Code> codes)
        {
            Tracer.TraceVerboseEntered();

            var parameterDataList = ReadoutParametersByCodes(codes, LpdProduct.ProductId, true, SeldeVan.Waf.ProductService.Services.RequestPriorityType.High);

            Tracer.TraceVerboseLeaving();
            return parameterDataList;
        }

        /// <summary>
        /// Sets the shared cancel flag first. Even with no request in flight, the next
        /// ReadoutParametersAsync call then refuses to send, and the next completion is reported as
        /// a cancel.
        /// </summary>
        public void CancelReadout()
        {
            Tracer.TraceVerboseEntered();

            Canceling = true;

            if (!string.IsNullOrEmpty(_currentRequestGuid))
            {
                CancelReadout(_currentRequestGuid);
            }
            else
            {
                Tracer.TraceVerbose("Cannot cancel, no ongoing request guid was found");
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Validates the filter id and queues StartReadOut. A null or empty filter id raises
        /// Aborted on the calling thread and returns false, even when codes were given. Otherwise
        /// it returns true as soon as the work is queued.
        /// </summary>
        public bool ReadoutData(
            string filterId,
            List<Code> codes,
            string productId,
            List<NodeId> nodeList,
            bool excludeFilter,
            RequestPriorityType prio,
            bool level)
        {
            Tracer.TraceVerboseEntered();

            var request = new WorkerRequestData
                              {
                                  Codes = codes,
                                  ProductId = productId,
                                  FilterId = filterId,
                                  nodeList = nodeList,
                                  UseExcludeFilter = excludeFilter,
                                  prio = prio,
                                  level = level,
                                  LockTimeout = prio != RequestPriorityType.Low ? 200 : 0
                              };
            try
            {
                if (string.IsNullOrEmpty(filterId))
                {
                    Tracer.TraceInformation("Filter Id: Missing");
                    this.TriggerStatusChanged(SubscribableStatus.Aborted, null, null, null);
                    return false;
                }

                this.StartThread(() => this.StartReadOut(request));

                Tracer.TraceInformation("StartReadOut: Queued");

                return true;

            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Appends each element's text plus the delimiter, then cuts the trailing delimiter.
        /// Example with ':' and elements 3 and 7: "3:", then "3:7:", and finally "3:7". Two
        /// elements that both render empty give "::", which is trimmed to ":".
        /// </summary>
        private string GetArrayValues(Torronix.ApciPlus.Architecture.ValueRecord.IArrayRecord arrayRecord, string delimiter)
        {
            Tracer.TraceVerboseEntered();

            string value = string.Empty;

            try
            {
                if (arrayRecord.HasValue)
                {
                    foreach (var valueRecord in arrayRecord)
                    {
                        value = value + GetPrimitiveValue(valueRecord) + delimiter;
                    }

                    if (!string.IsNullOrEmpty(value))
                    {
                        value = value.Substring(0, value.Length - delimiter.Length);
                    }
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }

            Tracer.TraceInformation("Value: {0}", value);
            Tracer.TraceVerboseLeaving();

            return value;
        }

        /// <summary>
        /// Runs when PollMovement raises MovementChangedEvent and cancels the readout in flight.
        /// </summary>
        private void Product_Running(object src,
                                     MovementEventArgs args)
        {
            Tracer.TraceVerboseEntered();

            Tracer.TraceVerbose("Product is running or moving, ongoing readout is going to be canceled");
            CancelReadout();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Tries scalar, string, enum and bool records, in that order. An enum yields its caption.
        /// Any other record type, or an exception, yields the empty string.
        /// </summary>
        private string GetPrimitiveValue(Torronix.ApciPlus.Architecture.ValueRecord.IValueRecord valueRecord)
        {
            try
            {
                var scalar = valueRecord as Torronix.ApciPlus.Architecture.ValueRecord.IScalarRecord;
                if (scalar != null)
                {
                    return scalar.Value.Value.ToString();
                }

                var str = valueRecord as Torronix.ApciPlus.Architecture.ValueRecord.IStringRecord;
                if (str != null)
                {
                    return str.Value.Value.ToString();
                }

                var enumRecord = valueRecord as Torronix.ApciPlus.Architecture.ValueRecord.IEnumRecord;
                if (enumRecord != null)
                {
                    return enumRecord.Caption;
                }

                var boolRecord = valueRecord as Torronix.ApciPlus.Architecture.ValueRecord.IBoolRecord;
                if (boolRecord != null)
                {
                    return boolRecord.Value.ToString();
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
            }

            return string.Empty;
        }

        /// <summary>
        /// Runs on a worker thread. It picks the engine and speed codes for the version, then polls
        /// every SecondsBetweenMovementCheck seconds until motion is found or
        /// MovementCheckIsStopping is set. Detected motion sets the shared flag, raises
        /// MovementChangedEvent once and ends the loop.
        /// </summary>
        private void PollMovement(object obj)
        {
            Tracer.TraceVerboseEntered();

            var readoutRequestDataObj = (MovementRequestData)obj;
            var version = readoutRequestDataObj.Version;

            // Cleared at the start so that a stop flag left over from an earlier check does not
            // end this loop at once.
            MovementCheckIsStopping = false;

            // v3 products are polled with the v2 codes and the v2 value parsing.
            if (version == ReadoutVersion.v3) version = ReadoutVersion.v2;

            try
            {
                Code engineCode;
                Code speedCode;

                switch (version)
                {
                    case ReadoutVersion.v1:
                        // For v1, each code takes its id and its node Mid from ':'-separated
                        // settings, picked with GetSubStringByIndex at index 1 and index 0.
                        engineCode = new Code(
                            Settings.Default.EngineSpeedV1.GetSubStringByIndex(
                                1,
                                ":"),
                            new Tea2NodeId
                            {
                                Mid =
                                    Settings.Default.TotalEngineHoursV1.GetSubStringByIndex(
                                        0,
                                        ":")
                            });
                        speedCode = new Code(
                            Settings.Default.ProductMovementV1.GetSubStringByIndex(
                                1,
                                ":"),
                            new Tea2NodeId
                            {
                                Mid =
                                    Settings.Default.ProductMovementV1.GetSubStringByIndex(
                                        0,
                                        ":")
                            });
                        break;

                    case ReadoutVersion.v2:
                        // v2 codes carry no node. They go through ReadoutParametersByCodes, which
                        // filters by code only.
                        engineCode = new Code(Settings.Default.VehicleModeV2, null);
                        speedCode = new Code(Settings.Default.ProductMovementV2, null);
                        break;

                    default:
                        // Any other version throws here, and the catch below ends the check.
                        throw new NotSupportedException();
                }

                // Example: a setting of "5" gives a 5000 ms sleep between polls. A non-numeric
                // setting throws and ends the check.
                var timeout = int.Parse(Settings.Default.SecondsBetweenMovementCheck) * 1000;

                while (!MovementCheckIsStopping)
                {
                    // Each version uses its own reader and rule. An exception from a reader, such
                    // as fewer than two parameters returned, leaves the loop through the catch
                    // below.
                    if ((version == ReadoutVersion.v2 && CheckIfProductRunningOrMoving(engineCode, speedCode, version))
                        || (version == ReadoutVersion.v1
                            && CheckIfTea2ProductRunningOrMoving(engineCode, speedCode, version)))
                    {
                        _productIsRunningOrMoving = true;
                        Tracer.TraceInformation("Product is running or moving!");
                        TriggerProductRunning();
                        break;
                    }

                    Tracer.TraceInformation("No movement detected on Product");
                    Thread.Sleep(timeout);
                }
            }
            catch (Exception exception)
            {
                // On failure the stop flag is left false and no movement event is raised.
                MovementCheckIsStopping = false;
                Tracer.TraceException(exception, "Movement Check is stopped due to errors");
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Reads both v1 PIDs in one request and reports motion when either value is not "0".
        /// Returned parameter codes carry the PIDPrefix setting in front of the code id, so the
        /// matching adds the prefix. A parameter that is not found renders as "", which also counts
        /// as motion.
        /// </summary>
        private bool CheckIfTea2ProductRunningOrMoving(Code engineCode, Code speedCode, ReadoutVersion version)
        {
            var codes = new List<Code>();
            var prefix = Settings.Default.PIDPrefix;

            codes.Add(engineCode);
            codes.Add(speedCode);

            var parameterDataList = ReadoutTea2Pids(codes, LpdProduct.ProductId, true, SeldeVan.Waf.ProductService.Services.RequestPriorityType.Normal);

            if (parameterDataList.Count < 2)
            {
                throw new Exception("Parameter readout failed!");
            }

            var engineHoursParameter = parameterDataList.Find(p => p.Code == (prefix + engineCode.Id));

            if (GetParameterValueFromXml(engineHoursParameter, version) != "0")
            {
                return true;
            }

            var speedParameter = parameterDataList.Find(p => p.Code == (prefix + speedCode.Id));

            if (GetParameterValueFromXml(speedParameter, version) != "0")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// v2 rule: the value read for engineCode being "6", or any speed value other than "0",
        /// counts as running or moving. Codes are matched without a prefix. A missing engine
        /// parameter renders as "" and so is not "6"; a missing speed parameter renders as "" and
        /// counts as motion.
        /// </summary>
        private bool CheckIfProductRunningOrMoving(Code engineCode, Code speedCode, ReadoutVersion version)
        {
            var codes = new List<Code>
            {
                engineCode,
                speedCode
            };

            var parameterDataList = ReadoutParametersByCodes(codes, LpdProduct.ProductId, true);

            if (parameterDataList.Count < 2)
            {
                throw new Exception("Parameter readout failed!");
            }

            var engineHoursParameter = parameterDataList.Find(p => p.Code == engineCode.Id);
            var engineHours = GetParameterValueFromXml(engineHoursParameter, version);

            if (engineHours == "6")
            {
                return true;
            }

            var speedParameter = parameterDataList.Find(p => p.Code == speedCode.Id);

            if (GetParameterValueFromXml(speedParameter, version) != "0")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Worker for ReadoutData. It uses a code-list request when codes were given and a per-node
        /// filter request otherwise; an empty task list is reported as Completed at once. A send
        /// that is refused or fails raises AbortedEngineRunning or Aborted. A successful send
        /// raises nothing here, because the outcome arrives later through DataRequestComplete.
        /// </summary>
        private void StartReadOut(object obj)
        {
            Tracer.TraceVerboseEntered();

            // Stored in a field because the completion handler reads it back later on another
            // thread.
            _currentWorkerRequestData = (WorkerRequestData)obj;

            try
            {
                var request = (_currentWorkerRequestData.Codes != null && _currentWorkerRequestData.Codes.Count > 0)
                    ? CreateReadProductParametersTasksRequest(
                        _currentWorkerRequestData)
                    : CreateReadParametersTasksRequest(
                        _currentWorkerRequestData);

                if (IsTaskListEmpty(request))
                {
                    Tracer.TraceInformation("The readout never started");
                    TriggerStatusChanged(SubscribableStatus.Completed, null, null, null);
                    return;
                }

                if (!ReadoutParametersAsync(request))
                {
                    Tracer.TraceInformation("The readout stopped due to interruption");
                    var status = _productIsRunningOrMoving
                        ? SubscribableStatus.AbortedEngineRunning
                        : SubscribableStatus.Aborted;

                    this.TriggerStatusChanged(status, null, null, new ReadoutStatistics());
                }
            }
            catch (KeyOffDetectedException)
            {
                Tracer.TraceInformation("Key off detected");
                this.TriggerStatusChanged(SubscribableStatus.AbortedKeyOff, null, null, null);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                TriggerStatusChanged(SubscribableStatus.Stopped, null, null, new ReadoutStatistics());
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// The list is empty when no node matched the kind of filter, or when the node list itself
        /// was empty.
        /// </summary>
        private bool IsTaskListEmpty(Request request)
        {
            return !request.TaskList.Any();
        }

        private DataRequest CreateReadParametersTasksRequest(WorkerRequestData workerRequestData)
        {
            var request = CreateDataRequestWithoutTasks(workerRequestData);
            AddTasksByFilter(request, workerRequestData, RequestType.ReadParameters);
            return request;
        }

        /// <summary>
        /// Metadata-only request with the same filter and nodes as the readout. ReadOutCodes uses
        /// it to learn which codes the readout covers.
        /// </summary>
        private SystemRequest CreateGetParametersMetadataTasksRequest(WorkerRequestData workerRequestData)
        {
            var request = CreateSystemRequestWithoutTasks();
            AddTasksByFilter(request, workerRequestData, RequestType.GetParametersMetadata);
            return request;
        }

        private DataRequest CreateReadProductParametersTasksRequest(WorkerRequestData workerRequestData)
        {
            var request = CreateDataRequestWithoutTasks(workerRequestData);
            var codes = GetCodesFromWorkerRequestData(workerRequestData);
            AddTaskByCodes(request, codes);
            return request;
        }

        /// <summary>
        /// Each request gets a fresh GUID id, which CancelReadout and GetReadoutStatistics later
        /// use to refer to it. NonBlockingExecution is set, and the data is taken from the
        /// DataRequestComplete callback rather than from the call's return.
        /// </summary>
        private DataRequest CreateDataRequestWithoutTasks(WorkerRequestData workerRequestData)
        {
            var request = new DataRequest
                              {
                                  Id = Guid.NewGuid().ToString(),
                                  ProductId = workerRequestData.ProductId,
                                  ServiceId = Settings.Default.ServiceId,
                                  NonBlockingExecution = true,
                                  Priority = workerRequestData.prio.ToProductServicePrio(),
                                  TaskList = new List<Task>(),
                                  ClientId = User.ClientId,
                                  DealerId = User.DealerId,
                                  UserId = User.UserId,
                                  LockTimeout = workerRequestData.LockTimeout,
                                  UseDefaultLanguage = true
                              };
            return request;
        }

        /// <summary>
        /// No product id, priority or lock timeout is set on system requests.
        /// </summary>
        private SystemRequest CreateSystemRequestWithoutTasks()
        {
            var request = new SystemRequest
            {
                Id = Guid.NewGuid().ToString(),
                ServiceId = Settings.Default.ServiceId,
                TaskList = new List<Task>(),
                ClientId = User.ClientId,
                DealerId = User.DealerId,
                UserId = User.UserId,
                UseDefaultLanguage = false
            };

            return request;
        }

        /// <summary>
        /// Adds one task per node whose kind matches the kind of filter. A numeric filter id keeps
        /// only nodes that are not Tea2Plus; a non-numeric id keeps only Tea2Plus nodes. Example:
        /// filter "12" with one Tea2Plus node and one other node gives a single task, for the other
        /// node.
        /// </summary>
        private void AddTasksByFilter(Request request, WorkerRequestData workerRequestData, RequestType requestType)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceInformation("FilterId to readout: {0}", workerRequestData.FilterId);

            try
            {
                var tea2PlusFilter = CheckIfTea2FilterByFilterId(workerRequestData.FilterId);
                // On the readout path a null node list throws here, and StartReadOut reports
                // Stopped.
                foreach (var node in workerRequestData.nodeList)
                {
                    if (node.IsTea2PlusNodeId() & tea2PlusFilter)
                    {
                        continue;
                    }

                    if (!(node.IsTea2PlusNodeId() || tea2PlusFilter))
                    {
                        continue;
                    }

                    switch (requestType)
                    {
                        case RequestType.ReadParameters:
                            request.TaskList.Add(CreateReadParametersTask(node, workerRequestData));
                            break;
                        case RequestType.GetParametersMetadata:
                            request.TaskList.Add(CreateGetParametersMetadataTask(node, workerRequestData));
                            break;
                        default:
                            throw new ArgumentOutOfRangeException("requestType");
                    }
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// A code readout needs a single task that carries every code, unlike the per-node filter
        /// tasks.
        /// </summary>
        private void AddTaskByCodes(Request request, List<Code> codes)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                request.TaskList.Add(CreateReadProductParametersTask(codes));
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Reads both metadata and values from one node, using the filter built from the request's
        /// filter id.
        /// </summary>
        private Task CreateReadParametersTask(NodeId node, WorkerRequestData workerRequestData)
        {
            return new SeldeVan.Waf.ProductService.Services.DataTasks.ReadParametersTask
            {
                NodeId = node.CreateCommonNodeId(),
                ParameterFilter = CreateFilter(workerRequestData.FilterId, workerRequestData.UseExcludeFilter, workerRequestData.level),
                RetrieveMetadata = true,
                RetrieveValue = true,
                OptimizeAddressParameterReading = true
            };
        }

        private Task CreateGetParametersMetadataTask(NodeId node, WorkerRequestData workerRequestData)
        {
            return new SeldeVan.Waf.ProductService.Services.SystemTasks.GetParametersMetadataTask
                       {
                           NodeId = node.CreateCommonNodeId(),
                           ParameterFilter = CreateFilter(workerRequestData.FilterId, workerRequestData.UseExcludeFilter, workerRequestData.level)
                       };
        }

        private Task CreateReadProductParametersTask(List<Code> codes)
        {
            return new SeldeVan.Waf.ProductService.Services.DataTasks.ReadProductParametersTask
                       {
                           ParameterFilter =
                               new CodeParameterFilter
                                   {
                                       Codes = codes.ToCodeIdList()
                                   },
                                RetrieveMetadata = true, RetrieveValue = true, OptimizeAddressParameterReading = true
                       };
        }

        /// <summary>
        /// A numeric filter id becomes a Tea2LPDFilter. A non-numeric id becomes an
        /// exclude-by-group-type filter when UseExcludeFilter is set, or else an include-one-group
        /// filter. Example: "12" gives Tea2LPDFilter 12, and "G1" with exclude gives a
        /// GroupTypeParameterFilter that excludes "G1".
        /// </summary>
        private ParameterFilter CreateFilter(string filterId, bool useExcludeFilter, bool level)
        {
            var tea2Plus = CheckIfTea2FilterByFilterId(filterId);

            if (tea2Plus)
            {
                return CreateTea2LPDFilter(filterId, useExcludeFilter, level);
            }

            if (useExcludeFilter)
            {
                return CreateGroupTypeParameterFilter(filterId);
            }

            return CreateGroupParameterFilter(filterId);
        }

        private Tea2LPDFilter CreateTea2LPDFilter(string filterId, bool useExcludeFilter, bool level)
        {
            // CheckIfTea2FilterByFilterId has already confirmed that the id parses as an int, so
            // int.Parse does not fail here.
            var filter = new Tea2LPDFilter
                             {
                                 FilterId = int.Parse(filterId),
                                 UseLevel = level,
                                 Exclude = useExcludeFilter
                             };
            // Level 6 is set only when level filtering is on; otherwise Level keeps its default.
            if (level)
            {
                filter.Level = 6;
            }

            return filter;
        }

        private GroupTypeParameterFilter CreateGroupTypeParameterFilter(string filterId)
        {
            return new GroupTypeParameterFilter
                       {
                           ExcludeGroups = new List<string>
                                               {
                                                   filterId
                                               },
                           GroupType = Settings.Default.FilterGroupType
                       };
        }

        private GroupParameterFilter CreateGroupParameterFilter(string filterId)
        {
            return new GroupParameterFilter
                       {
                           Groups = new List<string>
                                        {
                                            filterId
                                        }
                       };
        }

        /// <summary>
        /// Any id that parses as an int, such as "12" or "-3", counts as numeric. Null, empty or
        /// "12a" does not.
        /// </summary>
        private bool CheckIfTea2FilterByFilterId(string filterId)
        {
            int id;
            return int.TryParse(filterId, out id);
        }

        /// <summary>
        /// Sends the non-blocking readout over the extended channel. Key-off throws
        /// KeyOffDetectedException. While canceling it returns false without sending, and a request
        /// error or exception also returns false. Only on success is the request id stored for
        /// CancelReadout. The returned data is not read here.
        /// </summary>
        private bool ReadoutParametersAsync(DataRequest dataRequest)
        {
            Tracer.TraceVerboseEntered();

            if (_keyOffHasOccurred)
            {
                Tracer.TraceInformation("Aborted due to key off");
                Tracer.TraceVerboseLeaving();
                throw new KeyOffDetectedException();
            }

            try
            {
                if (Canceling)
                {
                    Tracer.TraceWarning("Canceling, request not executed");
                    return false;
                }

                var dataResponse = _productServiceExtended.Proxy.ExecuteDataRequest(dataRequest);

                if (dataResponse.Error != null)
                {
                    Tracer.TraceError(GetErrorMessage(dataResponse.Error));
                    return false;
                }

                _currentRequestGuid = dataRequest.Id;

                return true;
            }
            catch (KeyOffDetectedException)
            {
                _currentRequestGuid = null;
                throw;
            }
            catch (Exception exception)
            {
                _currentRequestGuid = null;
                Tracer.TraceException(exception);
                return false;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Collects the codes from every metadata response that has no error. Task responses with
        /// an error are traced and skipped. A response whose type is not
        /// GetParametersMetadataResponse throws on the cast.
        /// </summary>
        private List<Code> GetCodesFromGetParametersMetadataResponse(IEnumerable<TaskResponse> responseList)
        {
            var codes = new List<Code>();

            foreach (var taskResponse in responseList)
            {
                if (taskResponse.Error != null)
                {
                    Tracer.TraceError(GetErrorMessage(taskResponse.Error));
                }
                else if (((SeldeVan.Waf.ProductService.Services.SystemTasks.GetParametersMetadataResponse)taskResponse).Parameters != null)
                {
                    codes.AddRange(((SeldeVan.Waf.ProductService.Services.SystemTasks.GetParametersMetadataResponse)taskResponse).Parameters.ToCodeList());
                }
            }

            return codes;
        }

        /// <summary>
        /// Example: five codes with two duplicates leave three codes, and 2 is traced as removed.
        /// The method returns the list that RemoveDuplicates produces.
        /// </summary>
        private List<Code> GetCodesFromWorkerRequestData(WorkerRequestData request)
        {
            var numberOfCodesBeforeRemoveDuplicates = request.Codes.Count;

            var codes = request.Codes.RemoveDuplicates();

            if (numberOfCodesBeforeRemoveDuplicates > codes.Count)
            {
                Tracer.TraceInformation("Number of duplicated codes removed: {0}", numberOfCodesBeforeRemoveDuplicates - codes.Count);
            }

            return codes;
        }

        /// <summary>
        /// Asks the service for the metadata of everything the current filter and nodes cover and
        /// returns those codes. Key-off exceptions are passed on. Any other error gives an empty
        /// list, so the readout then counts as complete. The channel is closed in every case.
        /// </summary>
        private List<Code> ReadOutCodes(WorkerRequestData workerRequestData)
        {
            Tracer.TraceVerboseEntered();

            var serviceContract = _serviceFactory.GetProductService();

            try
            {
                var request = CreateGetParametersMetadataTasksRequest(workerRequestData);
                var responseList = serviceContract.Proxy.ExecuteSystemRequest(request).TaskResponseList;

                return GetCodesFromGetParametersMetadataResponse(responseList);
            }
            catch (KeyOffDetectedException)
            {
                throw;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                return new List<Code>();
            }
            finally
            {
                serviceContract.Close();
                Tracer.TraceVerboseLeaving();
            }
        }

        private void RemoveCodeDuplicates(List<Code> codes)
        {
            var numberOfCodesBeforeRemoveDuplicates = codes.Count;

            codes = codes.RemoveDuplicates();

            if (numberOfCodesBeforeRemoveDuplicates > codes.Count)
            {
                Tracer.TraceInformation("Number of duplicated codes removed: {0}", numberOfCodesBeforeRemoveDuplicates - codes.Count);
            }
        }

        /// <summary>
        /// Runs on a worker thread after the completion callback. It raises
        /// FilterReadoutCompletedEvent, waits DelayAfterReset ms, and collects results and status
        /// history. When the product is no longer connected, it re-reads the expected codes to find
        /// those still missing. ReadoutComplete is true only when no codes remain, and the status
        /// from GetResultStatus is sent with the parameters and the missing codes.
        /// </summary>
        private void HandleReadProductParametersResponse(DataResponse dataResponse)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                TraceParameters(dataResponse);
                TriggerFilterReadoutCompleted();
                Thread.Sleep(DelayAfterReset);

                bool isConnected;
                var parameters = new List<Parameter>();
                var errorParameters = new List<Parameter>();
                var readoutStatistics = GetReadoutResult(dataResponse, parameters, errorParameters, out isConnected);
                var codesLeftToReadout = new List<Code>();

                // While the product is connected, codesLeftToReadout stays empty, so the readout
                // counts as complete.
                if (!isConnected)
                {
                    var codes = ReadOutCodes(_currentWorkerRequestData);
                    RemoveCodeDuplicates(codes);
                    codesLeftToReadout = GetCodesLeftToReadout(parameters, errorParameters, codes);
                }

                // Cleared only after GetReadoutResult and ReadOutCodes have both read it.
                _currentWorkerRequestData = null;

                if (codesLeftToReadout.Count == 0)
                {
                    readoutStatistics.ReadoutComplete = true;
                }
                else
                {
                    LogMissedCodes(codesLeftToReadout);                    
                }

                var resultStatus = GetResultStatus(isConnected);
                TriggerStatusChanged(resultStatus, parameters, codesLeftToReadout, readoutStatistics);
            }
            catch (KeyOffDetectedException)
            {
                Tracer.TraceInformation("Key off detected");
                TriggerStatusChanged(SubscribableStatus.AbortedKeyOff, null, null, null);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                TriggerStatusChanged(SubscribableStatus.Aborted, null, null, null);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Traces the first source node of each parameter in every ReadParametersResponse, then a
        /// grand total. "No nodes detected" is traced for each task response in which no parameter
        /// has a source node, including responses of other types.
        /// </summary>
        private void TraceParameters(DataResponse dataResponse)
        {
            Tracer.TraceVerboseEntered();

            if (dataResponse == null || dataResponse.TaskResponseList == null)
            {
                return;
            }

            var sum = 0;

            foreach (var taskResponse in dataResponse.TaskResponseList)
            {
                var isAllNodeIdsEmpty = true;
                var taskResponseType = taskResponse as DataTasks.ReadParametersResponse;

                if (taskResponseType != null)
                {
                    if (taskResponseType.Parameters != null)
                    {
                        Tracer.TraceVerbose("Number of parameters: {0}", taskResponseType.Parameters.Count);

                        foreach (var parameter in taskResponseType.Parameters)
                        {
                            if (parameter.SourceNodes != null && parameter.SourceNodes.Count > 0)
                            {
                                Tracer.TraceVerbose("NodeId: {0}", parameter.SourceNodes[0]);
                                isAllNodeIdsEmpty = false;
                            }
                        }

                        sum += taskResponseType.Parameters.Count;
                    }
                }

                if (isAllNodeIdsEmpty)
                {
                    Tracer.TraceVerbose("No nodes detected.");
                }
            }

            Tracer.TraceVerbose("Total number of parameters: {0}", sum);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Traces one line per code, with its MID when present, and then all ids comma-joined.
        /// Example: codes A with MID 5 and B give "Missed Code: A, MID: 5", "Missed Code: B" and
        /// "A, B".
        /// </summary>
        private void LogMissedCodes(IEnumerable<Code> codesLeftToReadout)
        {
            var missedCodes = string.Empty;
            bool first = true;

            foreach (var code in codesLeftToReadout)
            {
                if (first)
                {
                    missedCodes += code.Id;
                    first = false;
                }
                else
                {
                    missedCodes = missedCodes + ", " + code.Id;
                }

                var missedCode = "Missed Code: " + code.Id;

                if (!string.IsNullOrEmpty(code.MID))
                {
                    missedCode = missedCode + ", MID: " + code.MID;
                }

                Tracer.TraceInformation(missedCode);
            }

            Tracer.TraceInformation(missedCodes);
        }

        /// <summary>
        /// A pending cancel takes precedence over the connection state. With a cancel, key-off
        /// gives AbortedKeyOff, else motion gives AbortedEngineRunning, else Cancelled, and the
        /// cancel flag is then cleared for the next readout. Without a cancel, a connected product
        /// gives Completed and a disconnected one gives Paused.
        /// </summary>
        private SubscribableStatus GetResultStatus(bool isConnected)
        {
            Tracer.TraceVerboseEntered();

            SubscribableStatus resultStatus;

            if (Canceling)
            {
                resultStatus = SubscribableStatus.Cancelled;

                if(_keyOffHasOccurred)
                    resultStatus = SubscribableStatus.AbortedKeyOff;

                else if (_productIsRunningOrMoving)
                    resultStatus = SubscribableStatus.AbortedEngineRunning;

                Canceling = false;
            }
            else
            {
                resultStatus = isConnected ? SubscribableStatus.Completed : SubscribableStatus.Paused;
            }

            Tracer.TraceVerboseLeaving(resultStatus);
            return resultStatus;
        }

        /// <summary>
        /// Removes from codes, in place, each code whose id equals the Code of any read or errored
        /// parameter, and returns that same list. Example: codes A, B and C, with A read and B
        /// errored, leave C. An error is traced and the list is returned as it stands.
        /// </summary>
        private List<Code> GetCodesLeftToReadout(IEnumerable<Parameter> parameters, IEnumerable<Parameter> errorParameters, List<Code> codes)
        {
            Tracer.TraceVerboseEntered();

            var allParameters = new List<Parameter>();

            try
            {
                allParameters.AddRange(parameters);
                allParameters.AddRange(errorParameters);
                codes.RemoveAll(x => allParameters.Select(y => y.Code).ToList().Contains(x.Id));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceInformation("Number of codes left to readout: {0}", codes.Count);
            Tracer.TraceVerboseLeaving();
            return codes;
        }

        /// <summary>
        /// Sends a CancelTask for the given request id inside a system request and reads the
        /// response at index 0 as the cancel result. Errors are traced, not thrown, and the channel
        /// is closed in every case.
        /// </summary>
        private void CancelReadout(string guid)
        {
            Tracer.TraceVerboseEntered(guid);

            var request = new SystemRequest
                              {
                                  TaskList = new List<Task>(),
                                  ServiceId = Settings.Default.ServiceId,
                                  UseDefaultLanguage = false
                              };

            var serviceContract = _serviceFactory.GetProductService();
            var cancelTask = new SeldeVan.Waf.ProductService.Services.SystemTasks.CancelTask();

            try
            {
                cancelTask.RequestId = guid;
                request.TaskList.Add(cancelTask);

                var response = serviceContract.Proxy.ExecuteSystemRequest(request);

                var cancelResponse =
                    (SeldeVan.Waf.ProductService.Services.SystemTasks.CancelResponse)response.TaskResponseList[0];
                if (cancelResponse.Error != null)
                {
                    Tracer.TraceError(GetErrorMessage(cancelResponse.Error));
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
            finally
            {
                serviceContract.Close();
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Fills parameters and errorParameters from the data response and returns statistics with
        /// the summed execution time. The first task response decides the shape:
        /// ReadParametersResponse entries from a filter readout, or a single
        /// ReadProductParametersResponse from a code readout. ReadoutComplete starts false and the
        /// caller sets it later.
        /// </summary>
        private ReadoutStatistics GetReadoutResult(DataResponse response, List<Parameter> parameters, List<Parameter> errorParameters, out bool isConnected)
        {
            Tracer.TraceVerboseEntered();

            // Statistics are fetched first. A failure there leaves isConnected false, so the
            // caller re-reads codes and reports Paused unless a cancel is pending.
            var readoutStatistics = GetReadoutStatistics(response.Id, out isConnected);
            readoutStatistics.ReadoutComplete = false;
            long timespan = 0;

            try
            {
                // These three checks only trace; a response with errors is still parsed below.
                if (response.ErrorInIncludedTask)
                {
                    Tracer.TraceWarning("ErrorInIncludedTask: {0}", response.ErrorInIncludedTask);
                }

                if (response.Error != null)
                {
                    Tracer.TraceWarning("Error Description: {0}", response.Error.Description);
                }

                if (response.IsApciError)
                {
                    Tracer.TraceWarning("IsApciError: {0}", response.IsApciError);
                }

                if (response.TaskResponseList[0] is DataTasks.ReadParametersResponse)
                {
                    foreach (var taskResponse in response.TaskResponseList)
                    {
                        var readParameterTaskResponse = taskResponse as DataTasks.ReadParametersResponse;                        

                        if (readParameterTaskResponse != null)
                        {
                            // The ApciPlusExecution values are summed and used below as
                            // milliseconds for ReadTime. Example: 120 and 80 give 200 ms.
                            timespan += Convert.ToInt64(taskResponse.ApciPlusExecution);
                            parameters.AddRange(readParameterTaskResponse.Parameters
                                                                         .ToParameterList(true));
                            errorParameters.AddRange(readParameterTaskResponse.Parameters
                                                                              .GetCanceledProductParameterReadout());
                        }
                    }

                    // For a non-numeric filter id, the Tea2Plus exception parameters are used to
                    // drop duplicates from the list; numeric filter ids skip this step.
                    if (!CheckIfTea2FilterByFilterId(_currentWorkerRequestData.FilterId))
                    {
                        var exceptions = parameters.GetTea2PlusExceptionParameters();
                        parameters.RemoveTea2PlusDuplicates(exceptions);
                    }
                }
                else
                {
                    var readProductParameterTaskResponse =
                        response.TaskResponseList[0] as DataTasks.ReadProductParametersResponse;

                    if (readProductParameterTaskResponse != null)
                    {
                        timespan += Convert.ToInt64(readProductParameterTaskResponse.ApciPlusExecution);
                        parameters.AddRange(
                            readProductParameterTaskResponse.Parameters.ToProductParameterList(
                                true));
                        // For a code readout, parameter exceptions are added to the normal
                        // parameters list, not to errorParameters.
                        parameters.AddRange(
                            readProductParameterTaskResponse.ParameterExceptions.ToProductParameterList());
                        errorParameters.AddRange(
                            readProductParameterTaskResponse.Parameters.GetCanceledProductParameterReadout());
                    }
                }

                // Not reached when parsing throws, so ReadTime then keeps its default.
                readoutStatistics.ReadTime = TimeSpan.FromMilliseconds(timespan);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceVerboseLeaving();

            return readoutStatistics;
        }


        /// <summary>
        /// Asks the service for the status of request guid and builds ProductBusy interruptions
        /// from its state history in time order. An InProgress change opens a span, and a later
        /// Aborted or Completed change with a different start time closes it. Example: InProgress
        /// at 0 s and Aborted at 5 s give one span from 0 s to 5 s. An error before the status is
        /// read leaves isConnected false.
        /// </summary>
        private ReadoutStatistics GetReadoutStatistics(string guid, out bool isConnected)
        {
            var request = new SystemRequest
                              {
                                  TaskList = new List<Task>(),
                                  UseDefaultLanguage = false
                              };

            var serviceContract = _serviceFactory.GetProductService();
            var getStatusTask = new SeldeVan.Waf.ProductService.Services.SystemTasks.GetStatusTask();

            isConnected = false;
            var readoutStatistics = new ReadoutStatistics();

            Tracer.TraceVerboseEntered();

            try
            {
                getStatusTask.RequestId = guid;
                request.TaskList.Add(getStatusTask);
                request.ServiceId = Settings.Default.ServiceId;

                var response = serviceContract.Proxy.ExecuteSystemRequest(request);
                var statusResponse =
                    (SeldeVan.Waf.ProductService.Services.SystemTasks.GetStatusResponse)response.TaskResponseList[0];

                readoutStatistics.Interruptions = new List<Interruption>();
                DateTime? stateStartedTime = null;

                isConnected = statusResponse.IsProductConnected;

                foreach (var executionStateChange in statusResponse.StateHistory.OrderBy(p => p.StartTime))
                {
                    if (executionStateChange.State == ExecutionState.Aborted)
                    {
                        if (stateStartedTime != null)
                        {
                            if (executionStateChange.StartTime.CompareTo(stateStartedTime) != 0)
                            {                                
                                var interruption = new Interruption
                                                        {
                                                            StartTime =
                                                                stateStartedTime.Value,
                                                            EndTime = executionStateChange.StartTime,
                                                            InterruptionType = "ProductBusy"
                                                        };
                                readoutStatistics.Interruptions
                                    .Add(interruption);
                            }
                        }

                        // Only Aborted clears the open span; after Completed the span start stays
                        // set.
                        stateStartedTime = null;
                    }

                    if (executionStateChange.State == ExecutionState.InProgress)
                    {
                        stateStartedTime = executionStateChange.StartTime;
                    }

                    if (executionStateChange.State == ExecutionState.Completed && stateStartedTime != null)
                    {
                        if (executionStateChange.StartTime.CompareTo(stateStartedTime) != 0)
                        {

                            var interruption = new Interruption
                                                            {
                                                                StartTime =
                                                                    stateStartedTime.Value,
                                                                EndTime =
                                                                    executionStateChange.
                                                                    StartTime,
                                                                InterruptionType =
                                                                    "ProductBusy"
                                                            };
                            readoutStatistics.Interruptions
                                                .Add(interruption);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
            finally
            {
                serviceContract.Close();
            }

            Tracer.TraceVerboseLeaving();

            return readoutStatistics;
        }

        /// <summary>
        /// Builds one ReadParametersTask per code, each filtering on the code id as a PID and
        /// addressed to the code's node, and runs them in order in one blocking request. Returned
        /// parameters without source nodes get one built from the matching code's MID. A request
        /// error is traced and any returned tasks are still parsed. Any exception is traced and the
        /// list built so far is returned.
        /// </summary>
        private List<Parameter> ReadoutTea2Pids(List<Code> codes, string productId, bool readMetaData, SeldeVan.Waf.ProductService.Services.RequestPriorityType prio)
        {
            Tracer.TraceVerboseEntered();

            var parameters = new List<Parameter>();
            var serviceContract = _serviceFactory.GetProductService();

            try
            {
                var dataRequest = new DataRequest
                                      {
                                          ServiceId = Settings.Default.ServiceId,
                                          ClientId = User.ClientId,
                                          DealerId = User.DealerId,
                                          UserId = User.UserId,
                                          ProductId = productId,
                                          NonBlockingExecution = false,
                                          ParallelExecution = false,
                                          Priority = prio,
                                          LockTimeout = 500,
                                          TaskList = new List<Task>(),
                                          UseDefaultLanguage = true
                                      };

                foreach (var code in codes)
                {
                    var dataTask = new SeldeVan.Waf.ProductService.Services.DataTasks.ReadParametersTask
                                       {
                                           ParameterFilter =
                                               new Tea2PIDFilter
                                                   {
                                                       Pids =
                                                           new List<string>
                                                               {
                                                                   code.Id
                                                               }
                                                   },
                                           RetrieveMetadata = readMetaData,
                                           RetrieveValue = true,
                                           OptimizeAddressParameterReading = true,
                                           NodeId = code.Node.CreateCommonNodeId()
                                       };
                    dataRequest.TaskList.Add(dataTask);
                }


                var response = serviceContract.Proxy.ExecuteDataRequest(dataRequest);

                if (response.Error != null)
                {
                    Tracer.TraceError(GetErrorMessage(response.Error));
                }

                var taskList = response.TaskResponseList;

                foreach (var taskResponse in taskList)
                {
                    var serviceParameters = new List<SeldeVan.Waf.ProductService.Services.Parameter>();
                    var taskResponseType = taskResponse as DataTasks.ReadParametersResponse;
                    // A response of another type makes this cast null and the loop throws. Parsing
                    // then ends with the parameters gathered so far.
                    foreach (var parameter in taskResponseType.Parameters)
                    {
                        parameter.SourceNodes = GetPIDSourceNode(parameter, codes);
                        serviceParameters.Add(parameter);
                    }

                    parameters.AddRange(serviceParameters.ToProductParameterList(true));
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
            finally
            {
                try
                {
                    serviceContract.Close();
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                }
            }

            Tracer.TraceVerboseLeaving();

            return parameters;
        }

        /// <summary>
        /// Keeps the source nodes the service sent. Otherwise it finds the code whose prefixed id
        /// equals the parameter code and builds a single Tea2 node from that code's MID; for
        /// example, with prefix X and id 12 the parameter code must be X12. No match gives an empty
        /// list.
        /// </summary>
        private List<SeldeVan.Waf.Services.Common.NodeId> GetPIDSourceNode(SeldeVan.Waf.ProductService.Services.Parameter p, List<Code> codes)
        {
            if (p.SourceNodes != null && p.SourceNodes.Count != 0)
            {
                return p.SourceNodes;
            }

            var prefix = Settings.Default.PIDPrefix;
            var nodeId = new List<SeldeVan.Waf.Services.Common.NodeId>();

            try
            {
                var code = codes.Find(c => (prefix + c.Id) == p.Code);

                if (code != null)
                {
                    nodeId.Add(new Tea2NodeId
                                   {
                                       Mid = code.MID
                                   }.CreateCommonNodeId());
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            return nodeId;
        }

        /// <summary>
        /// Convenience overload at Normal priority, which leaves the request's priority and lock
        /// timeout unset.
        /// </summary>
        private List<Parameter> ReadoutParametersByCodes(List<Code> codes, string productId, bool readMetaData)
        {
            return ReadoutParametersByCodes(codes, productId, readMetaData, SeldeVan.Waf.ProductService.Services.RequestPriorityType.Normal);
        }

        /// <summary>
        /// Reads all codes in one ReadProductParametersTask inside a blocking request. Key-off
        /// returns an empty list at once. Any request or task error is thrown inside and caught, so
        /// errors also give an empty list. Parameters are converted only when some were returned.
        /// </summary>
        private List<Parameter> ReadoutParametersByCodes(List<Code> codes, string productId, bool readMetaData, SeldeVan.Waf.ProductService.Services.RequestPriorityType prio)
        {
            Tracer.TraceVerboseEntered();
            var parameters = new List<Parameter>();

            if (_keyOffHasOccurred)
            {
                Tracer.TraceInformation("Aborted due to key off");
                Tracer.TraceVerboseLeaving();
                return parameters;
            }

            var serviceContract = _serviceFactory.GetProductService();

            try
            {
                var dataRequest = new DataRequest
                                      {
                                          TaskList = new List<Task>(),
                                          ClientId = User.ClientId,
                                          DealerId = User.DealerId,
                                          UserId = User.UserId,
                                          ServiceId = Settings.Default.ServiceId,
                                          ProductId = productId,
                                          ParallelExecution = true,
                                          NonBlockingExecution = false,
                                          UseDefaultLanguage = true
                                      };

                // Only priorities above Normal set Priority and a 500 lock timeout; Normal and
                // lower keep the request defaults.
                if(prio > SeldeVan.Waf.ProductService.Services.RequestPriorityType.Normal)
                {
                    dataRequest.Priority = prio;
                    dataRequest.LockTimeout = 500;
                }

                var dataTask = new DataTasks.ReadProductParametersTask
                                   {
                                       ParameterFilter =
                                           new CodeParameterFilter
                                               {
                                                   Codes = codes.ToCodeIdList()
                                               },
                                       RetrieveMetadata = readMetaData,
                                       RetrieveValue = true,
                                       OptimizeAddressParameterReading = true
                                   };
                dataRequest.TaskList.Add(dataTask);

                var response = serviceContract.Proxy.ExecuteDataRequest(dataRequest);
                if (response.Error != null)
                {
                    throw new Exception(GetErrorMessage(response.Error));
                }

                var taskList = response.TaskResponseList;
                var serviceParameters = new List<SeldeVan.Waf.ProductService.Services.Parameter>();
                // The foreach casts each task response. A response of another type throws, and the
                // caught exception gives an empty list.
                foreach (DataTasks.ReadProductParametersResponse taskResponse in taskList)
                {
                    if (taskResponse.Error == null)
                    {
                        foreach (var parameter in taskResponse.Parameters)
                        {
                            serviceParameters.Add(parameter);
                        }
                    }
                    else
                    {
                        throw new Exception(GetErrorMessage(taskResponse.Error));
                    }
                }

                if (serviceParameters.Count > 0)
                {
                    parameters = serviceParameters.ToProductParameterList(true);
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }
            finally
            {
                try
                {
                    serviceContract.Close();
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                }
            }

            Tracer.TraceVerboseLeaving();

            return parameters;
        }

        /// <summary>
        /// Builds the chassis id by padding: number "123" becomes "000123" and series "ab" becomes
        /// "AB   ". The product id is added only when given. Returns null when the lookup finds no
        /// product, or when anything throws, such as a null chassis number or series.
        /// </summary>
        private LPDProduct GetLpdProductToReadout(string chassisSeries, string chassisNumber, string productId)
        {
            LPDProduct product = null;

            Tracer.TraceVerboseEntered();
            var productIdentifierValues = new ProductIdentifierValues();

            try
            {
                if (string.IsNullOrEmpty(productId))
                {
                    productIdentifierValues.ChassisId = new ChassisId()
                    {
                        ChassisNumber = chassisNumber.PadLeft(6, '0'),
                        ChassisSeries = chassisSeries.PadRight(5, ' ').ToUpper()
                    };
                }
                else
                {
                    productIdentifierValues.ChassisId = new ChassisId()
                    {
                        ChassisNumber = chassisNumber.PadLeft(6, '0'),
                        ChassisSeries = chassisSeries.PadRight(5, ' ').ToUpper()
                    };
                    productIdentifierValues.ProductId = productId;
                }

                var productInformationResponse = GetProductInformation(productIdentifierValues);

                if (productInformationResponse != null && productInformationResponse.Product != null)
                {
                    product = new LPDProduct();
                    AddProductInformation(product, productInformationResponse.Product, productIdentifierValues);
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceVerboseLeaving();

            return product;
        }

        /// <summary>
        /// Copies identity, physical nodes, VIN (only when non-empty), the mixed-architecture flag,
        /// the architecture and the emission level into lpdProduct. The caller's product id takes
        /// precedence over the one the service returns.
        /// </summary>
        private void AddProductInformation(LPDProduct lpdProduct, Product product, ProductIdentifierValues productIdentifierValues)
        {
            Tracer.TraceVerboseEntered();

            if (product != null)
            {
                lpdProduct.ChassisSeries = productIdentifierValues.ChassisId.ChassisSeries;
                lpdProduct.ChassisNumber = productIdentifierValues.ChassisId.ChassisNumber;
                lpdProduct.ProductId = string.IsNullOrEmpty(productIdentifierValues.ProductId) ? product.ProductIdentifierValues.ProductId : productIdentifierValues.ProductId;
                lpdProduct.PhysicalProductNodes = product.LogicalNodes.ToPhysicalNodeList();

                Tracer.TraceInformation("Number of product logical nodes versus present physical nodes: {0} vs {1}", product.LogicalNodes.Count, lpdProduct.PhysicalProductNodes.Count);

                if (!string.IsNullOrEmpty(product.ProductIdentifierValues.VIN))
                {
                    lpdProduct.VIN = product.ProductIdentifierValues.VIN;
                }

                lpdProduct.IsMixedArchitecture = product.ModelIdentifierValues.MixedElectricalSystem;

                // Maps the service architecture enum onto the local one; any value not listed
                // becomes Unknown.
                switch (product.ModelIdentifierValues.ElectricalSystem)
                {
                    case SeldeVan.Waf.Services.Common.ArchitectureType.TEA2Plus:
                        lpdProduct.Architecture = SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common.ArchitectureType.TEA2Plus;
                        break;
                    case SeldeVan.Waf.Services.Common.ArchitectureType.TEA2:
                        lpdProduct.Architecture = SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common.ArchitectureType.TEA2;
                        break;
                    case SeldeVan.Waf.Services.Common.ArchitectureType.TEA:
                        lpdProduct.Architecture = SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common.ArchitectureType.TEA;
                        break;
                    case SeldeVan.Waf.Services.Common.ArchitectureType.Old:
                        lpdProduct.Architecture = SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common.ArchitectureType.Old;
                        break;
                    default:
                        lpdProduct.Architecture = SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common.ArchitectureType.Unknown;
                        break;
                }

                lpdProduct.EmissionLevel = product.EmissionLevel;
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Runs one cached product-information task that asks for physical nodes but not central
        /// node information. The task response is read when the request has no error or its error
        /// code is 161; any other request error is traced and gives null. A task-level error is
        /// traced, but the response is still returned.
        /// </summary>
        private SystemTasks.GetCachedProductInformationResponse GetProductInformation(ProductIdentifierValues productIdentifierValues)
        {
            var serviceContract = _serviceFactory.GetProductService();
            SystemTasks.GetCachedProductInformationResponse response = null;

            Tracer.TraceVerboseEntered();

            var taskList = new List<Task>();

            var task = new SystemTasks.GetCachedProductInformationTask()
                         {
                             ProductIdentifierValues = productIdentifierValues,
                             RetrieveCentralNodeInformation = false,
                             RetrievePhysicalNodeInformation = true
                         };

            taskList.Add(task);

            var request = new SystemRequest { TaskList = taskList, ServiceId = Settings.Default.ServiceId, UseDefaultLanguage = false };

            var serviceResponse = serviceContract.Proxy.ExecuteSystemRequest(request);

            if (serviceResponse.Error == null || serviceResponse.Error.ErrorCode == 161)
            {
                response = ((SystemTasks.GetCachedProductInformationResponse)serviceResponse.TaskResponseList[0]);
                if (response.Error != null)
                {
                    Tracer.TraceError(response.Error.Description);
                }
            }
            else
            {
                Tracer.TraceError(serviceResponse.Error.Description);
            }

            Tracer.TraceVerboseLeaving();

            return response;
        }

        /// <summary>
        /// Joins the descriptions of the error and its inner errors, outermost first, with a blank
        /// line between them. Example: "A" with inner error "B" gives "A\n\nB".
        /// </summary>
        private string GetErrorMessage(ProductService.Services.Error e)
        {
            string errorMessage = "";
            var tmp = e;
            string sep = "";
            while (tmp != null)
            {
                errorMessage += sep + tmp.Description;
                sep = "\n\n";
                tmp = tmp.InnerError;
            }

            return errorMessage;
        }

        /// <summary>
        /// The handler is copied to a local before the null check, so an unsubscribe on another
        /// thread between the check and the call cannot leave a null delegate.
        /// </summary>
        private void TriggerFilterReadoutCompleted()
        {
            var handler = FilterReadoutCompletedEvent;

            if (handler != null)
            {
                handler(this, new FilterReadoutCompletedEventArgs());
            }
        }

        /// <summary>
        /// Raised on whichever thread calls it: ReadoutData's caller for a missing filter,
        /// otherwise a worker thread.
        /// </summary>
        private void TriggerStatusChanged(SubscribableStatus resultStatus, List<Parameter> parameterList,
                                          List<Code> codesLeftToRead, ReadoutStatistics statistics)
        {
            var handler = StatusChangedEvent;

            if (handler != null)
            {
                handler(this, new StateEventArgs(resultStatus, parameterList, codesLeftToRead, statistics));
            }
        }

        private void TriggerProgressChanged(int progress)
        {
            var handler = ProgressChangedEvent;

            if (handler != null)
            {
                handler(this, new ProgressEventArgs(progress));
            }
        }

        private void TriggerProductRunning()
        {
            var handler = MovementChangedEvent;

            if (handler != null)
            {
                handler(this, new MovementEventArgs());
            }
        }

        /// <summary>
        /// With DisableThreading the action runs inline and its exceptions reach the caller;
        /// otherwise it runs on a thread-pool thread.
        /// </summary>
        private void StartThread(Action a)
        {
            if (DisableThreading)
            {
                a();
            }
            else
            {
                ThreadPool.QueueUserWorkItem(state => a());
            }
        }

        /// <summary>
        /// Status callback from the service. On KeyOff it first cancels the readout in flight and
        /// then sets the key-off flag; Connected or KeyOn clears the flag. Other statuses are only
        /// traced.
        /// </summary>
        public void ReportStatus(ReportStatusResponse reportStatusResponse)
        {
            Tracer.TraceVerboseEntered();

            Tracer.TraceInformation(reportStatusResponse.ProductStatus.ToString());

            if (reportStatusResponse.ProductStatus == ProductStatusType.KeyOff)
            {
                CancelReadout();
                _keyOffHasOccurred = true;
            }

            if (reportStatusResponse.ProductStatus == ProductStatusType.Connected
                || reportStatusResponse.ProductStatus == ProductStatusType.KeyOn)
            {
                _keyOffHasOccurred = false;
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Progress callback from the extended channel, forwarded as ProgressChangedEvent on the
        /// calling thread.
        /// </summary>
        public void DataRequestProgress(int progress)
        {
            TriggerProgressChanged(progress);
        }

        /// <summary>
        /// Completion callback for the non-blocking readout. The request id is cleared first, so a
        /// later CancelReadout finds nothing to cancel. The result is handled on another thread, so
        /// the callback returns at once unless DisableThreading is set.
        /// </summary>
        public void DataRequestComplete(DataResponse dataResponse)
        {
            Tracer.TraceVerboseEntered();

            _currentRequestGuid = null;
            StartThread(() => HandleReadProductParametersResponse(dataResponse));

            Tracer.TraceVerboseLeaving();
        }
    }
}
