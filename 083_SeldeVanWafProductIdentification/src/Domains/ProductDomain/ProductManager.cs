/*
 * Translates product operations into requests against a product service and turns the replies back
 * into domain objects, exceptions and status events. Nearly every operation gets a fresh channel
 * from serviceFactory and builds a SystemRequest or DataRequest through CreateRequest, which
 * stamps it with the current user's details. It adds one or more tasks, executes the request,
 * checks the top-level Error and then the entries of TaskResponseList, and closes the channel in a
 * finally block. Errors that are not tolerated go to HandleError, which always throws a mapped
 * domain exception. Every data request is recorded in OngoingDataRequests under its Id while it
 * runs, so CancelOngoingDataRequests can cancel it. RegisterStatusEvents keeps one long-lived
 * status channel in productService; its callbacks arrive in ReportStatus and are republished as
 * ProductStatusChanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    using ProductServiceService = IService<IProductService>;
    using SmartCableServiceContracts = SeldeVan.Waf.Services.Common;
    using ServiceContracts = SeldeVan.Waf.ProductService.Services;
    using DataTasks = SeldeVan.Waf.ProductService.Services.DataTasks;
    using SystemTasks = SeldeVan.Waf.ProductService.Services.SystemTasks;

    /// <summary>
    /// Implementing IProductServiceStatusClient is what lets an InstanceContext built over this
    /// object receive the service's status callbacks in ReportStatus.
    /// </summary>
    public class ProductManager : IProductManager, IProductServiceStatusClient
    {
        /// <summary>
        /// Source of every per-call product service channel and of the long-lived status channel;
        /// each call to GetProductService yields a channel that the calling method closes itself.
        /// </summary>
        private readonly IServiceFactory serviceFactory;
        /// <summary>
        /// Read on every CreateRequest to stamp language, dealer, client and user ids, and by
        /// GetTargetUnitType to choose the mileage unit, so CurrentUser must be available before
        /// any request is built.
        /// </summary>
        private readonly UserDomain.IUserManager userManager;
        /// <summary>
        /// Used only while mapping a service Product onto an IEswpsProduct, to resolve company,
        /// product type and electrical architecture lookups.
        /// </summary>
        private readonly IProductProfileManager productProfileManager;
        /// <summary>
        /// Handed to every Adapter that GetConnectedAdapter builds; it stays null when the
        /// parameterless constructor is used or the optional argument is omitted.
        /// </summary>
        private readonly IDeviceConfigurationReader deviceConfigurationReader;

        /// <summary>
        /// Injection constructor; deviceConfigurationReader defaults to null, and nothing here
        /// checks the other arguments for null.
        /// </summary>
        public ProductManager(IServiceFactory serviceFactory, UserDomain.IUserManager userManager, IProductProfileManager productProfileManager, IDeviceConfigurationReader deviceConfigurationReader = null)
        {
            this.serviceFactory = serviceFactory;
            this.userManager = userManager;
            this.productProfileManager = productProfileManager;
            this.deviceConfigurationReader = deviceConfigurationReader;
        }
        /// <summary>
        /// Builds one ServiceFactory and shares it with the UserManager and ProductProfileManager
        /// it creates, so all three talk through the same factory; deviceConfigurationReader is
        /// left null.
        /// </summary>
        public ProductManager()
        {
            IServiceFactory factory = new ServiceFactory();
            UserDomain.IUserManager manager = new UserDomain.UserManager(factory);
            IProductProfileManager profileManager = new ProductProfileManager(factory);
            this.serviceFactory = factory;
            this.userManager = manager;
            this.productProfileManager = profileManager;
        }

        /// <summary>
        /// Long-lived status channel, separate from the per-call channels; null means no status
        /// callback is registered. It is replaced and closed only while connectivityLock is held.
        /// </summary>
        private IService<IProductServiceStatus> productService = null;
        /// <summary>
        /// Id returned by RegisterStatusCallback, needed by UnRegisterStatusEvents to cancel that
        /// same registration.
        /// </summary>
        private string statusCallbackRequestId;
        /// <summary>
        /// Static lock taken by RegisterStatusEvents, UnRegisterStatusEvents and
        /// RestartFailingStatusCallbacks, so only one of them swaps or closes productService at a
        /// time, across all instances of this class.
        /// </summary>
        private static readonly string connectivityLock = "";
        /// <summary>
        /// Captured by the field initializer on the thread that constructs the manager; the throw
        /// helpers and HandleError restore it onto the current thread before they create an
        /// exception.
        /// </summary>
        private readonly CultureInfo currentUICulture = Thread.CurrentThread.CurrentUICulture;
        /// <summary>
        /// Ids of data requests that are executing, used as a set by ReportDataRequestAsRunning and
        /// ReportDataRequestAsFinished and drained by CancelOngoingDataRequests.
        /// </summary>
        private List<string> OngoingDataRequests = new List<string>();
        /// <summary>
        /// Raw error codes compared against Error.ErrorCode: the no-connected-product code is
        /// tolerated at the top level by most requests, the selected-product code is tolerated by
        /// SelectProduct, and the rest pick an exception type in HandleError.
        /// </summary>
        private const int ProductTimeoutErrorCode = 137;
        private const int ProductKeyOffErrorCode = 209;
        private const int IncompatibleProtocolErrorCode = 221;
        private const int NoConnectedProductErrorCode = 161;
        private const int SelectedProductNotConnectedErrorCode = 185;
        private bool failedReadingBatteryStatus;

        /// <summary>
        /// Raised from ReportStatus once per status callback that reaches it, carrying the flags
        /// derived from that callback.
        /// </summary>
        public event ProductStatusChangedEventArgsHandler ProductStatusChanged;
        public delegate void ProductStatusChangedEventArgsHandler(object sender, ProductStatusChangedEventArgs e);

        /// <summary>
        /// Handlers run synchronously on whichever thread calls this, which for status updates is
        /// the thread that delivers ReportStatus; with no subscribers the event is skipped.
        /// </summary>
        private void OnProductStatusChanged(ProductStatusChangedEventArgs e)
        {
            if (this.ProductStatusChanged != null)
            {
                this.ProductStatusChanged(this, e);
            }
        }

        #region IProductManager Members

        /// <summary>
        /// Same as GetConnectedAdapter with default arguments, except that any exception, including
        /// the ones HandleError throws, is traced and turned into a null result.
        /// </summary>
        public Adapter GetSafeConnectedAdapter()
        {
            Adapter adapter = null;
            try
            {
                adapter = this.GetConnectedAdapter();
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception, "Error while trying to return connected adapter");
            }
            return adapter;
        }

        /// <summary>
        /// Asks the service for the selected adapter and maps it to an Adapter; the result is null
        /// when the service reports no adapter. isIncompatibleFirmware is not checked against the
        /// service and is only passed through to the Adapter.
        /// </summary>
        public Adapter GetConnectedAdapter(bool isIncompatibleFirmware = false)
        {
            Tracer.TraceVerboseEntered();

            Adapter adapter = null;
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            request.TaskList = new List<Task>() { new SystemTasks.GetSelectedAdapterTask() };

            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                // A top-level error carrying the no-connected-product code still lets the task
                // response be read, because an adapter can be selected without a product behind
                // it.
                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    // The as-cast yields null for a response of another type, and the method then
                    // returns null instead of throwing.
                    SystemTasks.GetSelectedAdapterResponse getSelectedAdapterResponse = systemResponse.TaskResponseList[0] as SystemTasks.GetSelectedAdapterResponse;
                    if (getSelectedAdapterResponse != null)
                    {
                        if (getSelectedAdapterResponse.Error == null)
                        {
                            Rp1210Support rp1210support = getSelectedAdapterResponse.Adapter;
                            if (rp1210support != null)
                            {
                                // Only the first device of the adapter is used; First throws if
                                // Devices is empty, and that exception leaves the method after the
                                // channel is closed.
                                DeviceInformation deviceInformation = getSelectedAdapterResponse.Adapter.Devices.First();
                                bool isConnected = getSelectedAdapterResponse.Status == AdapterAvailability.Connected;
                                // The fourth argument is the negation of isConnected, so it is
                                // true for any availability other than Connected.
                                adapter = new Adapter(rp1210support.VendorName,
                                                      deviceInformation.DeviceName,
                                                      deviceInformation.DeviceId,
                                                      !isConnected,
                                                      rp1210support.IsSmartCablePresent,
                                                      deviceInformation.MultiCanSupport,
                                                      isIncompatibleFirmware,
                                                      rp1210support.ConnectionMode,
                                                      this.deviceConfigurationReader);
                            }
                        }
                        else
                        {
                            HandleError(getSelectedAdapterResponse.Error);
                        }
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                // Closing is wrapped separately so that a failure while closing is only traced and
                // cannot hide an exception already thrown from the try block or replace the
                // result.
                try
                {
                    productService.Close();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex, "Error while trying to close service, nothing to do.");
                }
            }
            Tracer.TraceVerboseLeaving(adapter);
            return adapter;
        }

        /// <summary>
        /// Returns a one-line description of the smart cable, or an empty string when there is no
        /// cable information or anything fails; errors are traced here and never leave the method.
        /// </summary>
        public string GetSmartCableInformation()
        {
            Tracer.TraceVerboseEntered();

            ProductServiceService productService = this.serviceFactory.GetProductService();

            try
            {
                SystemRequest request = CreateSystemRequest();
                request.TaskList = new List<Task>() { new SystemTasks.GetSmartCableInformationTask() };

                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                // Either a top-level error or an error on the single task response ends the read;
                // the top-level error is preferred when both exist.
                if (systemResponse.Error != null || systemResponse.TaskResponseList[0].Error != null)
                {
                    // HandleError always throws, so this jumps straight to the catch below, which
                    // traces the exception and lets the method fall through to the empty result.
                    HandleError(systemResponse.Error ?? systemResponse.TaskResponseList[0].Error);
                }

                SystemTasks.GetSmartCableInformationResponse getSmartCableInformationResponse = systemResponse.TaskResponseList[0] as SystemTasks.GetSmartCableInformationResponse;

                SmartCableInformation smartCableInformation = getSmartCableInformationResponse?.CableInformation;

                if (smartCableInformation != null)
                {
                    // All five cable fields are formatted with the current culture's default
                    // ToString, since no format provider is given.
                    return string.Format("SmartCable is present: Software Version {0}, Hardware Revision {1}, Serial Number {2}, boot version {3}, productDate {4}"
                                         , smartCableInformation.SoftwareVersion
                                         , smartCableInformation.HardwareRevision
                                         , smartCableInformation.SerialNumber
                                         , smartCableInformation.BootVersion
                                         , smartCableInformation.ProductionDate);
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
                    productService.Close();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex, "Error while trying to close service, nothing to do.");
                }
            }
            Tracer.TraceVerboseLeaving();
            // Reached when the cable information is missing or when an exception was caught.
            return string.Empty;
        }

        /// <summary>
        /// Returns a fully identified product for the connected adapter or throws; a null result is
        /// not produced on any path of the shown code. Each nested check that fails throws: an
        /// adapter that is not Connected, no product behind the adapter, or a task or request
        /// error.
        /// </summary>
        public IEswpsProduct GetConnectedProduct(bool reidentifyProduct)
        {
            Tracer.TraceVerboseEntered();
            IEswpsProduct product = null;
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            request.TaskList = new List<Task>() { new SystemTasks.GetSelectedAdapterTask() };

            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                // The re-identification runs on its own channel after the adapter query, so the
                // adapter status examined below was read before the physical nodes were refreshed.
                if (reidentifyProduct)
                {
                    this.ReidentifyConnectedProduct();
                }

                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    // Hard cast: a task response of a different type throws InvalidCastException
                    // instead of being treated as missing.
                    SystemTasks.GetSelectedAdapterResponse getSelectedAdapterResponse = (SystemTasks.GetSelectedAdapterResponse)systemResponse.TaskResponseList[0];

                    if (getSelectedAdapterResponse.Error == null)
                    {
                        if (getSelectedAdapterResponse.Status == AdapterAvailability.Connected)
                        {
                            Rp1210Support rp1210support = getSelectedAdapterResponse.Adapter;
                            if (rp1210support.IsProductConnected)
                            {
                                // The initializer calls GetConnectedAdapter, which opens a second
                                // channel, and GetProductId on the current proxy. GetProductId
                                // waits for the adapter, the connection and the identification, so
                                // this step can block until the service answers.
                                product = new EswpsProduct()
                                {
                                    IsBusy = false,
                                    IsConnected = true,
                                    AvailableAt = DateTime.Now,
                                    Adapter = this.GetConnectedAdapter(),
                                    ProductId = this.GetProductId(productService.Proxy, rp1210support.AdapterId),
                                };
                                this.GetPhysicalNodes(product.ProductId);
                                // Passing true makes the cached product lookup include central and
                                // physical node information, so LogicalNodes and mismatches are
                                // filled in.
                                this.RefreshProductInformation(product, true);
                            }
                            else
                            {
                                // The adapter reports Connected but no product behind it.
                                this.ThrowProductNotConnectedException();
                            }
                        }
                        else
                        {
                            // Reached for any adapter availability other than Connected.
                            this.ThrowAdapterNotConnectedException();
                        }
                    }
                    else
                    {
                        HandleError(getSelectedAdapterResponse.Error);
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving(product);
            return product;
        }

        /// <summary>
        /// Sends a physical-node refresh and does not inspect the response; only exceptions from
        /// the call itself reach the caller.
        /// </summary>
        private void ReidentifyConnectedProduct()
        {
            Tracer.TraceVerboseEntered();
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            request.TaskList = new List<Task>() { new SystemTasks.RefreshPhysicalNodesTask() };
            try
            {
                productService.Proxy.ExecuteSystemRequest(request);
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Converts each cached product returned by the service into a new EswpsProduct through the
        /// Product-based RefreshProductInformation; an empty cache yields an empty list.
        /// </summary>
        public IList<IEswpsProduct> GetRecentlySelectedProducts()
        {
            Tracer.TraceVerboseEntered();
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            List<Task> taskList = new List<Task>();
            IList<IEswpsProduct> products = new List<IEswpsProduct>();

            var getCachedProductsTask = new SystemTasks.GetCachedProductsTask();

            taskList.Add(getCachedProductsTask);

            request.TaskList = taskList;
            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    SystemTasks.GetCachedProductsResponse getCachedProductsResponse = (SystemTasks.GetCachedProductsResponse)systemResponse.TaskResponseList[0];

                    if (getCachedProductsResponse.Error == null)
                    {
                        // Each product is mapped independently, so a lookup failure in one mapping
                        // propagates out and discards the products gathered so far.
                        foreach (var product in getCachedProductsResponse.Products)
                        {
                            IEswpsProduct eswpsProduct = new EswpsProduct();
                            this.RefreshProductInformation(eswpsProduct, product);
                            products.Add(eswpsProduct);
                        }
                    }
                    else
                    {
                        HandleError(getCachedProductsResponse.Error);
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving(products);
            return products;
        }

        /// <summary>
        /// Removes the cached entry for one product; it returns true on success and otherwise
        /// throws through HandleError.
        /// </summary>
        public bool DeleteRecentlySelectedProduct(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered();
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            List<Task> taskList = new List<Task>();
            bool isSuccessful = false;

            // A product without an identifier sends null identifier values, and the service
            // decides how to treat that.
            var deleteCachedProductInformationTask = new SystemTasks.DeleteCachedProductInformationTask()
            {
                ProductIdentifierValues = GetProductIdentifierValue(product.ProductIdentifier),
            };

            taskList.Add(deleteCachedProductInformationTask);

            request.TaskList = taskList;
            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    SystemTasks.DeleteCachedProductInformationResponse deleteCachedProductInformationResponse = (SystemTasks.DeleteCachedProductInformationResponse)systemResponse.TaskResponseList[0];

                    if (deleteCachedProductInformationResponse.Error == null)
                    {
                        isSuccessful = true;
                    }
                    else
                    {
                        HandleError(deleteCachedProductInformationResponse.Error);
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                productService.Close();
            }
            if (isSuccessful)
            {
                Tracer.TraceInformation("Deleted cached data for " + product.ToString());
            }
            else
            {
                Tracer.TraceInformation("Failed to delete cached data for " + product.ToString());
            }
            Tracer.TraceVerboseLeaving(isSuccessful);
            return isSuccessful;
        }

        /// <summary>
        /// Selects a product on the service and returns when it was selected. The service's
        /// timestamp is preferred and local DateTime.Now is the fallback when the response carries
        /// none.
        /// </summary>
        public DateTime SelectProduct(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            List<Task> taskList = new List<Task>();
            DateTime result = new DateTime();

            // ModelIdentifierValues is null when the product has no company, architecture, type or
            // model yet; see GetModelIdentifier.
            var selectProductTask = new SystemTasks.SelectProductTask()
            {
                ProductIdentifierValues = GetProductIdentifierValue(product.ProductIdentifier),
                ModelIdentifierValues = GetModelIdentifier(product),
            };

            taskList.Add(selectProductTask);

            request.TaskList = taskList;

            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    SystemTasks.SelectProductResponse selectProductResponse = (SystemTasks.SelectProductResponse)systemResponse.TaskResponseList[0];

                    // A selected-product-not-connected error still counts as a successful
                    // selection: it is traced and the selection time is still returned.
                    if (selectProductResponse.Error == null || selectProductResponse.Error.ErrorCode == SelectedProductNotConnectedErrorCode)
                    {
                        if (selectProductResponse.Error != null && selectProductResponse.Error.ErrorCode == SelectedProductNotConnectedErrorCode)
                        {
                            Tracer.TraceError(selectProductResponse.Error.Description);
                        }

                        // DateTimeSelected is nullable; for example a response with no timestamp
                        // makes the result the local time at this moment.
                        if (selectProductResponse.DateTimeSelected != null)
                        {
                            result = selectProductResponse.DateTimeSelected.Value;
                        }
                        else
                        {
                            result = DateTime.Now;
                        }
                        Tracer.TraceInformation("Product selected: " + product.ToString());
                    }
                    else
                    {
                        HandleError(selectProductResponse.Error);
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Queries nodes without naming a product, leaving request.ProductId as CreateRequest left
        /// it so the service chooses the product.
        /// </summary>
        public IList<IPhysicalNode> GetPhysicalNodes()
        {
            Tracer.TraceVerboseEntered();
            IList<IPhysicalNode> physicalNodes = this.GetPhysicalNodes(string.Empty);
            Tracer.TraceVerboseLeaving(physicalNodes);
            return physicalNodes;
        }

        /// <summary>
        /// Returns the physical nodes wrapped as PhysicalNode objects, tracing each one; a null or
        /// empty productId leaves the request's ProductId unset.
        /// </summary>
        public IList<IPhysicalNode> GetPhysicalNodes(string productId)
        {
            Tracer.TraceVerboseEntered(productId);
            ProductServiceService productService = this.serviceFactory.GetProductService();

            DataRequest request = CreateDataRequest();
            List<Task> taskList = new List<Task>();
            List<IPhysicalNode> physicalNodes = new List<IPhysicalNode>();

            if (!string.IsNullOrEmpty(productId))
            {
                request.ProductId = productId;
            }

            var getPhysicalNodesTask = new DataTasks.GetPhysicalNodesTask();

            taskList.Add(getPhysicalNodesTask);

            request.TaskList = taskList;

            try
            {
                // Registered before execution so that CancelOngoingDataRequests can cancel this
                // request while ExecuteDataRequest is still blocking.
                ReportDataRequestAsRunning(request);
                DataResponse dataResponse = productService.Proxy.ExecuteDataRequest(request);

                if (dataResponse.Error == null || dataResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    DataTasks.GetPhysicalNodesResponse getPhysicalNodesResponse = (DataTasks.GetPhysicalNodesResponse)dataResponse.TaskResponseList[0];

                    if (getPhysicalNodesResponse.Error == null)
                    {
                        foreach (var physicalNode in getPhysicalNodesResponse.PhysicalNodes)
                        {
                            physicalNodes.Add(new PhysicalNode(physicalNode));
                        }
                    }
                    else
                    {
                        HandleError(getPhysicalNodesResponse.Error);
                    }
                }
                else
                {
                    HandleError(dataResponse.Error);
                }
            }
            finally
            {
                // Unregistered before the channel is closed and on every path, so a failed request
                // never lingers in OngoingDataRequests.
                ReportDataRequestAsFinished(request);
                productService.Close();
            }

            foreach (IPhysicalNode node in physicalNodes)
            {
                Tracer.TraceInformation(node.ToString());
            }
            Tracer.TraceVerboseLeaving(physicalNodes);
            return physicalNodes;
        }

        /// <summary>
        /// Same as DownloadCentralData for a list; the DateTime result converts implicitly to a
        /// nullable value that is never null here.
        /// </summary>
        public DateTime? DownloadCentralDataForLatestSelection(IList<IEswpsProduct> products)
        {
            return DownloadCentralData(products);
        }

        /// <summary>
        /// Returns the pending remote download state, starting from NoPackage. Unlike most data
        /// requests here, any top-level error is passed to HandleError, including the
        /// no-connected-product code.
        /// </summary>
        public RemoteSoftwareDownloadState GetRemoteSoftwareDownloadState()
        {
            Tracer.TraceVerboseEntered();
            ProductServiceService productService = this.serviceFactory.GetProductService();

            DataRequest request = CreateDataRequest();
            RemoteSoftwareDownloadState result = RemoteSoftwareDownloadState.NoPackage;

            try
            {
                request.TaskList = new List<Task>
                {
                    new DataTasks.GetRemoteSoftwareDownloadStateTask()
                };

                ReportDataRequestAsRunning(request);
                DataResponse dataResponse = productService.Proxy.ExecuteDataRequest(request);

                if (dataResponse.Error == null)
                {
                    DataTasks.GetRemoteSoftwareDownloadStateResponse stateResponse = (DataTasks.GetRemoteSoftwareDownloadStateResponse)dataResponse.TaskResponseList[0];

                    if (stateResponse.Error == null)
                    {
                        result = Convert(stateResponse.State);
                    }
                    else
                    {
                        // A parameter that cannot be read returns the current NoPackage result
                        // with only a warning; the finally block still unregisters the request and
                        // closes the channel.
                        if (stateResponse.Error is FailedToReadParameter)
                        {
                            Tracer.TraceWarning("Parameter could not be read.");
                            Tracer.TraceVerboseLeaving(result);
                            return result;
                        }
                        else
                        {
                            // Any other task error is traced with its code and then thrown by
                            // HandleError.
                            Tracer.TraceError("ErrorCode: {0} - {1}", stateResponse.Error.ErrorCode, stateResponse.Error.Description);
                        }

                        this.HandleError(stateResponse.Error);
                    }
                }
                else
                {
                    this.HandleError(dataResponse.Error);
                }
            }
            finally
            {
                this.ReportDataRequestAsFinished(request);
                productService.Close();
            }

            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Maps the service enum onto the domain enum one to one; an unknown service value is
        /// traced and reported as NoPackage.
        /// </summary>
        private RemoteSoftwareDownloadState Convert(ServiceContracts.RemoteSoftwareDownloadState state)
        {
            switch (state)
            {
                case ServiceContracts.RemoteSoftwareDownloadState.NoPackage:
                    return RemoteSoftwareDownloadState.NoPackage;
                case ServiceContracts.RemoteSoftwareDownloadState.PendingParameterPackage:
                    return RemoteSoftwareDownloadState.PendingParameterPackage;
                case ServiceContracts.RemoteSoftwareDownloadState.PendingSoftwarePackage:
                    return RemoteSoftwareDownloadState.PendingSoftwarePackage;
                default:
                    Tracer.TraceWarning("Could not find a domain counterpart to ProductService.Services.RemoteSoftwareDownloadState.{0}", state);
                    return RemoteSoftwareDownloadState.NoPackage;
            }
        }

        /// <summary>
        /// Requests central information for all products that have an identifier in one system
        /// request, one task per product. Per-product failures are only traced. The returned time
        /// comes from the last successful response, or is default(DateTime) when none succeeded.
        /// </summary>
        public DateTime DownloadCentralData(IList<IEswpsProduct> products)
        {
            Tracer.TraceVerboseEntered(products);
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            List<Task> taskList = new List<Task>();
            DateTime retrievedAt = new DateTime();
            List<string> productStrings = new List<string>();
            foreach (IEswpsProduct p in products)
            {
                // Products with a null ProductIdentifier get no task and are left out of the
                // traced product list.
                if (p.ProductIdentifier != null)
                {
                    var task = new SystemTasks.GetCentralProductInformationTask()
                    {
                        Id = $"Read Out Product Configuration Content - {p.ProductIdentifier}",
                        ProductIdentifierValues = GetProductIdentifierValue(p.ProductIdentifier),
                    };

                    taskList.Add(task);
                    request.TaskList = taskList;
                    // Each product is traced as chassis id and VIN, for example "(null)/XYZ" when
                    // there is no chassis id.
                    productStrings.Add(string.Format("{0}/{1}", p.ChassisId.ToStringOrDefault("(null)"), p.VIN.ToStringOrDefault("(null)")));
                }
            }
            string productString = string.Format( "Reading out Product Configuration Content - {0}", String.Join(", ", productStrings.ToArray()));
            Tracer.TraceBusinessTask(productString);

            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    // The typed foreach casts every entry of TaskResponseList, so any response of
                    // another type throws InvalidCastException.
                    foreach (SystemTasks.GetCentralProductInformationResponse productInformation in systemResponse.TaskResponseList)
                    {
                        try
                        {
                            if (productInformation.Error == null)
                            {
                                // Successful responses overwrite retrievedAt in turn, so with
                                // three successes the third one's CentralDataRetrievedAt is
                                // returned.
                                retrievedAt = productInformation.Product.CentralDataRetrievedAt;
                                Tracer.TraceBusinessTask("Product Configuration Content readout finished - OK");
                                Tracer.TraceInformation("Central data refreshed at " + retrievedAt.ToString() + " for ChassisId " + productInformation.Product.ProductIdentifierValues.ChassisId);
                            }
                            else
                            {
                                // A failed product is logged but not passed to HandleError, so the
                                // remaining responses are still processed.
                                Tracer.TraceBusinessTask("Product Configuration Content readout finished - NOK");
                                if (productInformation.Product != null)
                                {
                                    Tracer.TraceInformation("Central data refresh failed for ChassisId " + productInformation.Product.ProductIdentifierValues.ChassisId.ToStringOrDefault("(null)"));
                                }
                                else
                                {
                                    Tracer.TraceInformation("Central data refresh failed, Product = null");
                                }
                                
                            }
                        }
                        finally
                        {
                            productService.Close();
                        }
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
                Tracer.TraceVerboseLeaving(retrievedAt);
                return retrievedAt;
            }
            finally
            {
                productService.Close();
            }
        }

        /// <summary>
        /// Single-product form: one central information task, whose failure is thrown through
        /// HandleError and not only traced.
        /// </summary>
        public DateTime DownloadCentralData(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            List<Task> taskList = new List<Task>();
            DateTime result = new DateTime();

            var getCentralProductInformationTask = new SystemTasks.GetCentralProductInformationTask()
            {
                ProductIdentifierValues = GetProductIdentifierValue(product.ProductIdentifier),
            };

            taskList.Add(getCentralProductInformationTask);

            request.TaskList = taskList;

            try
            {

                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    SystemTasks.GetCentralProductInformationResponse productInformation = (SystemTasks.GetCentralProductInformationResponse)systemResponse.TaskResponseList[0];

                    if (productInformation.Error == null)
                    {
                        result = productInformation.Product.CentralDataRetrievedAt;
                        Tracer.TraceInformation("Central data refreshed at " + result.ToString());
                    }
                    else
                    {
                        HandleError(productInformation.Error);
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Deletes the cached central data for one product; it returns true or throws, and the
        /// product's ProductIdentifier is converted as in GetProductIdentifierValue.
        /// </summary>
        public bool DeleteCentralData(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);
            ProductServiceService productService = this.serviceFactory.GetProductService();

            SystemRequest request = CreateSystemRequest();
            bool isSuccessful = false;

            SystemTasks.DeleteCachedCentralProductInformationTask deleteCachedCentralProductInformationTask = new SystemTasks.DeleteCachedCentralProductInformationTask()
            {
                ProductIdentifierValues = GetProductIdentifierValue(product.ProductIdentifier),
            };

            request.TaskList = new List<Task>();
            request.TaskList.Add(deleteCachedCentralProductInformationTask);

            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    SystemTasks.DeleteCachedCentralProductInformationResponse deleteCachedCentralProductInformationResponse = (SystemTasks.DeleteCachedCentralProductInformationResponse)systemResponse.TaskResponseList[0];

                    if (deleteCachedCentralProductInformationResponse.Error == null)
                    {
                        isSuccessful = true;
                        Tracer.TraceInformation("Central data deleted for the selected product");
                    }
                    else
                    {
                        HandleError(deleteCachedCentralProductInformationResponse.Error);
                    }
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving(isSuccessful);
            return isSuccessful;
        }

        /// <summary>
        /// Re-reads the cached product information from the service and copies it onto
        /// eswpsProduct. getNodeList controls whether central and physical node information is
        /// included.
        /// </summary>
        public void RefreshProductInformation(IEswpsProduct eswpsProduct, bool getNodeList)
        {
            Tracer.TraceVerboseEntered(eswpsProduct, getNodeList);
            ServiceContracts.ProductIdentifierValues productIdentifierValues;
            ProductServiceService productService = this.serviceFactory.GetProductService();

            try
            {
                productIdentifierValues = new ServiceContracts.ProductIdentifierValues();
                // ProductIdentifier is dereferenced directly here, so it must be non-null, unlike
                // in GetProductIdentifierValue.
                productIdentifierValues.ProductId = eswpsProduct.ProductIdentifier.ProductId;
                productIdentifierValues.RegNumber = eswpsProduct.ProductIdentifier.RegNumber;
                productIdentifierValues.VIN = eswpsProduct.ProductIdentifier.VIN;
                productIdentifierValues.ChassisId = this.CreateServiceChassisId(eswpsProduct.ProductIdentifier.ChassisId);

                // The lookup uses the channel opened above, which is closed in the finally block
                // after the mapping.
                SystemTasks.GetCachedProductInformationResponse productInformation = this.GetProductInformation(productService.Proxy, productIdentifierValues, getNodeList);

                // GetProductInformation throws on errors, so this check only skips a response
                // entry that is null.
                if (productInformation != null)
                {
                    this.RefreshProductInformation(eswpsProduct, productInformation.Product);
                }
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Forces a fresh vehicle time read so that the service caches it. Errors and exceptions
        /// are only traced and never reach the caller.
        /// </summary>
        public void CacheVehicleTimeData(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);
            Tracer.TraceBusinessTask("Caching out Product Time");
            
            DataRequest request = CreateDataRequest();
            request.ProductId = product.ProductIdentifier.ProductId;
            // UseCachedData is false here, whereas RefreshCacheableData asks for the cached time;
            // calling this first makes that cached value current.
            request.TaskList = new List<Task>()
            {
                new DataTasks.GetVehicleTimeTask()
                {
                    Id = "Read Out Product Time",
                    UseCachedData = false
                }
            };

            ProductServiceService productService = this.serviceFactory.GetProductService();
            try
            {
                this.ReportDataRequestAsRunning(request);
                DataResponse response = productService.Proxy.ExecuteDataRequest(request);

                if (response.Error == null)
                {
                    Tracer.TraceBusinessTask("Caching Product Time - OK");
                }
                else
                {
                    Tracer.TraceBusinessTask("Caching Product Time - NOK");
                    Tracer.TraceInformation("Caching Product Time failed. ErrorCode=" + response.Error.ErrorCode + ", " + response.Error.Description);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceBusinessTask("Caching Product Time - NOK");
                Tracer.TraceException(ex);
            }
            finally
            {
                this.ReportDataRequestAsFinished(request);
                productService.Close();
            }
        }

        /// <summary>
        /// Reads fault codes and vehicle time in one low-priority request and reports the active
        /// fault count. It returns null when the request fails or throws, since failures here are
        /// only traced.
        /// </summary>
        public RefreshCacheableResponse RefreshCacheableData(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);
            Tracer.TraceBusinessTask("Reading out Product Time");
            Tracer.TraceBusinessTask("Reading out Product DTCs");

            ProductServiceService productService = this.serviceFactory.GetProductService();
            DataRequest request = CreateDataRequest();
            // Sentinels: numberOfActiveFaults stays -1 when no fault response arrives, and voltage
            // is never updated, so it is always passed as -1.
            int numberOfActiveFaults = -1;
            double voltage = -1;
            RefreshCacheableResponse response = null;

            // Replaces the GUID from CreateRequest with a fixed name, so concurrent calls share
            // one entry in OngoingDataRequests and a cancel targets them all by that name.
            request.Id = DedicatedRequestIdentifierType.RequestCacheableData.ToString();
            request.ProductId = product.ProductIdentifier.ProductId;
            request.TaskList = new List<Task>();
            request.TaskList.Add(new DataTasks.ReadFaultcodesTask()
            {
                Id = "Read Out Product DTCs"
            });
            request.TaskList.Add(new DataTasks.GetVehicleTimeTask()
            {
                Id = "Read Out Product Time",
                UseCachedData = true
            });
            // Low priority together with NonBlockingExecution false; the service interprets both,
            // and the call still waits for the response here.
            request.Priority = RequestPriorityType.Low;
            request.NonBlockingExecution = false;

            try
            {
                Tracer.TraceInformation("Initializing caching of cacheable data");

                ReportDataRequestAsRunning(request);
                DataResponse dataResponse = productService.Proxy.ExecuteDataRequest(request);

                if (dataResponse.Error == null)
                {
                    // Responses are read by position and must match the task order above: index 0
                    // is the fault read and index 1 is the vehicle time.
                    DataTasks.ReadFaultcodesResponse readFaultsResponse = (DataTasks.ReadFaultcodesResponse)dataResponse.TaskResponseList[0];
                    DataTasks.GetVehicleTimeResponse VehicleTimeResponse = (DataTasks.GetVehicleTimeResponse)dataResponse.TaskResponseList[1];

                    if (readFaultsResponse != null)
                    {
                        // A null fault list counts as 0 active faults, which differs from the -1
                        // used when the response itself is missing.
                        numberOfActiveFaults = this.GetNumberOfActiveFaults(readFaultsResponse.Faults);
                        
                        Tracer.TraceBusinessTask("Product DTCs readout finished - OK");
                    }
                    else
                    {
                        Tracer.TraceBusinessTask("Product DTCs readout finished - NOK");
                    }

                    Tracer.TraceBusinessTask((VehicleTimeResponse != null) ? "Product Time readout finished - OK" : "Product Time readout finished - NOK");

                    // The vehicle time response only decides the traced OK or NOK; it contributes
                    // nothing to the returned object.
                    response = new RefreshCacheableResponse(numberOfActiveFaults, voltage);

                    Tracer.TraceInformation("Caching succeded");
                }
                else
                {
                    Tracer.TraceInformation("Caching failed. ErrorCode=" + dataResponse.Error.ErrorCode + ", " + dataResponse.Error.Description);
                    if (dataResponse.Error.InnerError != null)
                    {
                        Tracer.TraceInformation("Inner error. ErrorCode=" + dataResponse.Error.InnerError.ErrorCode + ", " + dataResponse.Error.InnerError.Description);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceBusinessTask("Execute Cacheable Data - NOK");
                Tracer.TraceException(ex);
            }
            finally
            {
                ReportDataRequestAsFinished(request);
                productService.Close();
            }
            Tracer.TraceVerboseLeaving(response);
            return response;
        }

        /// <summary>
        /// Sends one cancel task per tracked request id in a single system request. With nothing
        /// tracked it returns without opening a channel.
        /// </summary>
        public void CancelOngoingDataRequests()
        {
            Tracer.TraceVerboseEntered();
            if (this.OngoingDataRequests == null || this.OngoingDataRequests.Count < 1)
            {
                Tracer.TraceVerboseLeaving();
                return;
            }

            ProductServiceService productService = this.serviceFactory.GetProductService();
            
            SystemRequest request = CreateSystemRequest();
            request.TaskList = new List<Task>();
            // Each CancelTask gets RequestId set to the tracked id and TaskId set to String.Empty,
            // as the service expects for a request-wide cancel from this code.
            this.OngoingDataRequests.ForEach(
                guid =>
                {
                    SystemTasks.CancelTask cancelTask = new SystemTasks.CancelTask();
                    cancelTask.RequestId = guid;
                    cancelTask.TaskId = String.Empty;
                    request.TaskList.Add(cancelTask);
                }
            );

            try
            {
                SystemResponse systemResponse = productService.Proxy.ExecuteSystemRequest(request);

                if (systemResponse.Error == null)
                {
                    // The list is cleared only after the service accepted the whole batch; on
                    // error HandleError throws and the ids stay tracked.
                    this.OngoingDataRequests.Clear();
                }
                else
                {
                    HandleError(systemResponse.Error);
                }
            }
            finally
            {
                productService.Close();
            }
            Tracer.TraceVerboseLeaving();
            return;
        }

        /// <summary>
        /// Adds the request id only once, so a repeated id such as the fixed one from
        /// RefreshCacheableData is not duplicated.
        /// </summary>
        private void ReportDataRequestAsRunning(DataRequest request)
        {
            if (!this.OngoingDataRequests.Contains(request.Id))
            {
                this.OngoingDataRequests.Add(request.Id);
            }
        }

        /// <summary>
        /// Removes the single entry for this id; because ids are never duplicated, one removal
        /// fully clears it.
        /// </summary>
        private void ReportDataRequestAsFinished(DataRequest request)
        {
            if (this.OngoingDataRequests.Contains(request.Id))
            {
                this.OngoingDataRequests.Remove(request.Id);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Set to true by GetBatteryLevel on a timeout or communication failure; nothing in this
        /// class sets it back to false except this setter.
        /// </summary>
        public bool FailedReadingBatteryStatus
        {
            get { return failedReadingBatteryStatus; }
            set { failedReadingBatteryStatus = value; }
        }

        /// <summary>
        /// Returns the emission level caption for the given product, or an empty string when the
        /// service has no level. The no-connected-product code at the top level is tolerated and
        /// other errors throw.
        /// </summary>
        public string GetEmissionLevel(string productId)
        {
            Tracer.TraceVerboseEntered(productId);
            ProductServiceService productService = this.serviceFactory.GetProductService();

            DataRequest request = CreateDataRequest();
            string emissionLevel = "";

            Tracer.TraceVerboseEntered();
            request.ProductId = productId;
            request.TaskList = new List<Task>();
            request.TaskList.Add(new DataTasks.GetEmissionLevelTask());

            try
            {
                ReportDataRequestAsRunning(request);
                DataResponse dataPr = productService.Proxy.ExecuteDataRequest(request);

                if (dataPr.Error == null || dataPr.Error.ErrorCode == NoConnectedProductErrorCode)
                {
                    DataTasks.GetEmissionLevelResponse getBatteryLevelResponse = (DataTasks.GetEmissionLevelResponse)dataPr.TaskResponseList[0];

                    if (getBatteryLevelResponse.Error == null)
                    {
                        // A response without an EmissionLevel leaves the result as the empty
                        // string instead of failing.
                        if (getBatteryLevelResponse.EmissionLevel != null)
                        {
                            emissionLevel = getBatteryLevelResponse.EmissionLevel.Caption;
                        }
                    }
                    else
                    {
                        HandleError(getBatteryLevelResponse.Error);
                    }
                }
                else
                {
                    HandleError(dataPr.Error);
                }
            }
            finally
            {
                ReportDataRequestAsFinished(request);
                productService.Close();
            }
            Tracer.TraceInformation("EmissionLevel: " + emissionLevel);
            Tracer.TraceVerboseLeaving(emissionLevel);
            return emissionLevel;
        }

        /// <summary>
        /// Returns the battery voltage as text with one decimal in the current culture. Service
        /// errors are only traced and give an empty string, and timeout or communication failures
        /// also set failedReadingBatteryStatus.
        /// </summary>
        public string GetBatteryLevel()
        {
            Tracer.TraceVerboseEntered();
            ProductServiceService productService = this.serviceFactory.GetProductService();

            DataRequest request = CreateDataRequest();
            string batteryLevel = string.Empty;

            Tracer.TraceVerboseEntered();
            request.TaskList = new List<Task>() { new DataTasks.GetBatteryLevelTask() };

            try
            {
                ReportDataRequestAsRunning(request);
                DataResponse dataPr = productService.Proxy.ExecuteDataRequest(request);

                if (dataPr.Error == null)
                {
                    DataTasks.GetBatteryLevelResponse getBatteryLevelResponse = (DataTasks.GetBatteryLevelResponse)dataPr.TaskResponseList[0];

                    Tracer.TraceVerbose("GetBatteryLevel - HasResponse, CurrentCulture: " + CultureInfo.CurrentCulture);

                    if (getBatteryLevelResponse.Error == null)
                    {
                        if (getBatteryLevelResponse.BatteryLevel != null)
                        {
                            batteryLevel = getBatteryLevelResponse.BatteryLevel;
                            Tracer.TraceVerbose("GetBatteryLevel - ResponseValue: " + batteryLevel);
                            // Normalises a comma decimal separator so the invariant parse below
                            // accepts it; for example "12,63" becomes "12.63".
                            batteryLevel = batteryLevel.Replace(',', '.');
                            Tracer.TraceVerbose("GetBatteryLevel - ReplacedValue: " + batteryLevel);

                            double doubleBatteryLevel;

                            // On success the value is reformatted with one decimal, so 12.63
                            // becomes "12.6" under an en-US culture or "12,6" under de-DE. If
                            // parsing fails, the dot-normalised service text is returned
                            // unchanged.
                            if (double.TryParse(batteryLevel, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleBatteryLevel))
                            {
                                batteryLevel = doubleBatteryLevel.ToString("F1", CultureInfo.CurrentCulture);

                                Tracer.TraceVerbose("GetBatteryLevel - ParsedDoubleValue: " + doubleBatteryLevel);
                                Tracer.TraceVerbose("GetBatteryLevel - ParsedStringValue: " + batteryLevel);
                            }
                        }
                        else
                        {
                            Tracer.TraceVerbose("GetBatteryLevel - ResponseValue was null.");
                            // Early return with an empty string; the finally block still
                            // unregisters the request and closes the channel.
                            return batteryLevel;
                        }
                    }
                    else
                    {
                        // Task and request errors are traced as warnings and not passed to
                        // HandleError, so the empty battery level is returned.
                        Tracer.TraceWarning("ErrorCode: " + getBatteryLevelResponse.Error.ErrorCode + " - " + getBatteryLevelResponse.Error.Description);
                    }
                }
                else
                {
                    Tracer.TraceWarning(dataPr.Error.ErrorCode + " - " + dataPr.Error.Description);
                }
            }
            catch (System.TimeoutException)
            {
                // Only these two exception types are absorbed; any other exception propagates
                // after the finally block runs.
                Tracer.TraceInformation("BatteryVoltage: TimeoutException");
                this.failedReadingBatteryStatus = true;
            }
            catch (System.ServiceModel.CommunicationException)
            {
                Tracer.TraceInformation("BatteryVoltage: CommunicationException");
                this.failedReadingBatteryStatus = true;
            }
            finally
            {
                ReportDataRequestAsFinished(request);
                productService.Close();
            }

            Tracer.TraceInformation("BatteryVoltage: " + batteryLevel);
            Tracer.TraceVerboseLeaving(batteryLevel);
            return batteryLevel;
        }

        /// <summary>
        /// Returns the mileage as value and unit text for the given product, in the unit system
        /// chosen from the current user. Request and task errors throw through HandleError.
        /// </summary>
        public string ReadMileage(string productId)
        {

            Tracer.TraceVerboseEntered(productId);
            ProductServiceService productService = this.serviceFactory.GetProductService();

            DataRequest request = CreateDataRequest();
            string mileage = string.Empty;

            Tracer.TraceVerboseEntered();
            request.ProductId = productId;
            request.TaskList = new List<Task>() { new DataTasks.ReadMileageTask()
            {
                // The target unit is US only when the current user's Unit is exactly "US"; every
                // other value gives SI.
                TargetUnit = this.GetTargetUnitType()}
            };

            try
            {
                ReportDataRequestAsRunning(request);
                DataResponse dataPr = productService.Proxy.ExecuteDataRequest(request);

                if (dataPr.Error == null)
                {
                    // Takes the first ReadMileageResponse in the list wherever it sits; First
                    // throws if the list contains none.
                    var getTruckMileageResponse = dataPr.TaskResponseList.OfType<DataTasks.ReadMileageResponse>().First();

                    if (getTruckMileageResponse.Error == null)
                    {
                        // The value is formatted with the invariant culture, so 1234.5 gives
                        // "1234.5", followed by a space and the service-provided Unit.
                        mileage = string.Format("{0} {1}"
                                    , getTruckMileageResponse.Value.ToString(CultureInfo.InvariantCulture)
                                    , getTruckMileageResponse.Unit);
                    }
                    else
                    {
                        HandleError(getTruckMileageResponse.Error);
                    }
                }
                else
                {
                    HandleError(dataPr.Error);
                }
            }
            finally
            {
                ReportDataRequestAsFinished(request);
                productService.Close();
            }
            Tracer.TraceInformation("Mileage: " + mileage);
            Tracer.TraceVerboseLeaving(mileage);
            return mileage;
        }

        /// <summary>
        /// Copies a service Product onto eswpsProduct, then rebuilds its logical nodes and mismatch
        /// summary. Identifying fields are kept when already set, descriptive fields are
        /// overwritten when the service has a value, and a null product leaves eswpsProduct
        /// unchanged.
        /// </summary>
        public void RefreshProductInformation(IEswpsProduct eswpsProduct, Product product)
        {
            Tracer.TraceVerboseEntered(eswpsProduct, product);

            if (product != null)
            {
                // ProductId and ChassisId are filled only when still null, so an identity the
                // product already has is never replaced by the service copy.
                if (eswpsProduct.ProductId == null)
                {
                    eswpsProduct.ProductId = product.ProductIdentifierValues.ProductId;
                }

                if (eswpsProduct.ChassisId == null)
                {
                    eswpsProduct.ChassisId = ChassisId.CreateIfValidChassisId(product.ProductIdentifierValues.ChassisId);
                }

                // VIN and RegNumber are overwritten whenever the service sends a non-empty value,
                // and left alone when it sends null or empty.
                if (!string.IsNullOrEmpty(product.ProductIdentifierValues.VIN))
                {
                    eswpsProduct.VIN = product.ProductIdentifierValues.VIN;
                }

                if (!string.IsNullOrEmpty(product.ProductIdentifierValues.RegNumber))
                {
                    eswpsProduct.RegNumber = product.ProductIdentifierValues.RegNumber;
                }

                // Company is resolved first because the product type, electrical architecture and
                // model steps below all depend on eswpsProduct.Company.
                if (!string.IsNullOrEmpty(product.ModelIdentifierValues.CompanyCode))
                {
                    eswpsProduct.Company = this.productProfileManager.GetCompanyByCode(product.ModelIdentifierValues.CompanyCode);
                }

                if (!string.IsNullOrEmpty(product.ModelIdentifierValues.MachineType))
                {
                    try
                    {
                        // MachineType must be an integer string; int.Parse throws for anything
                        // else, and the catch below keeps the previous ProductType.
                        var productType = this.productProfileManager.GetProductType(eswpsProduct.Company, int.Parse(product.ModelIdentifierValues.MachineType));
                        if (productType != null)
                        {
                            eswpsProduct.ProductType = productType;
                        }
                        else
                        {
                            // When the profile has no matching type, a bare ProductType is created
                            // from the number alone, so a known machine type is never dropped.
                            eswpsProduct.ProductType = new ProductType(int.Parse(product.ModelIdentifierValues.MachineType));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Parse or lookup failures are traced and swallowed so the remaining
                        // fields are still mapped.
                        Tracer.TraceError("invalid ProductCategory/ProductType:" + product.ModelIdentifierValues.MachineType);
                        Tracer.TraceException(ex);
                    }
                }

                var electricalSystem = product.ModelIdentifierValues.ElectricalSystem;

                // The architecture type is derived from the electrical system plus the mixed flag;
                // a failed lookup keeps the existing ElectricalArchitecture.
                var electricalArchitecture = this.productProfileManager.GetElectricalArchitecture(
                                                ElectricalArchitecture.GetElectricalArchitectureTypeFrom(product.ModelIdentifierValues.ElectricalSystem, product.ModelIdentifierValues.MixedElectricalSystem)
                                                , eswpsProduct.Company
                                                , eswpsProduct.ProductType
                                            );

                if (electricalArchitecture != null)
                {
                    eswpsProduct.ElectricalArchitecture = electricalArchitecture;
                }

                // Cleared before rebuilding, so after this call the list holds only the
                // architectures the profile manager resolved for the current response; unresolved
                // entries are dropped.
                eswpsProduct.PossibleArchitectures.Clear();
                if (product.PossibleArchitectures != null)
                {
                    foreach (var architecture in product.PossibleArchitectures)
                    {
                        var possibleArchitectures = this.productProfileManager.GetElectricalArchitecture(
                                ElectricalArchitecture.GetElectricalArchitectureTypeFrom(architecture)
                                , eswpsProduct.Company
                                , eswpsProduct.ProductType);

                        if (possibleArchitectures != null)
                        {
                            eswpsProduct.PossibleArchitectures.Add(possibleArchitectures);
                        }
                    }
                }

                // A model is set only when a company is known, and it is never cleared when the
                // service sends none.
                if (!string.IsNullOrEmpty(product.ModelIdentifierValues.Model) && eswpsProduct.Company != null)
                {
                    eswpsProduct.ProductModel = new ProductModel(product.ModelIdentifierValues.Model);
                }

                // Any chassis type outside the four listed ones leaves ChassisProductionType
                // unchanged.
                switch (product.ChassisType)
                {
                    case SmartCableServiceContracts.ChassisType.DesignChassis:
                        eswpsProduct.ChassisProductionType = ProductionType.DesignChassis;
                        break;
                    case SmartCableServiceContracts.ChassisType.DevelopmentChassis:
                        eswpsProduct.ChassisProductionType = ProductionType.DevelopmentChassis;
                        break;
                    case SmartCableServiceContracts.ChassisType.NormalChassis:
                        eswpsProduct.ChassisProductionType = ProductionType.NormalChassis;
                        break;
                    case SmartCableServiceContracts.ChassisType.Unknown:
                        eswpsProduct.ChassisProductionType = ProductionType.Unknown;
                        break;
                    default:
                        break;
                }

                if (product.EmissionLevel != null)
                {
                    eswpsProduct.EmissionLevel = product.EmissionLevel.Caption;
                }

                eswpsProduct.SelectedBy = product.UserId;
                eswpsProduct.PhysicalDataRetrievedAt = product.PhysicalDataRetrievedAt;
                eswpsProduct.SelectedAt = product.DateTimeSelected;
                eswpsProduct.CentralDataRetrievedAt = product.CentralDataRetrievedAt;
                // Only Full maps to Full; every other service reliability value becomes Partial.
                eswpsProduct.InformationReliability = product.InformationReliability == ServiceContracts.InformationReliability.Full ? InformationReliability.Full : InformationReliability.Partial;
                eswpsProduct.IsConnected = product.IsConnected;

                // Time to verify the mismatches!
                Tracer.TraceBusinessTask("Verifying mismatches");
                bool ignoreElectricalArchitecture = false;
                // Mismatch information is computed from the whole service product before the nodes
                // are converted, and each kept node then takes its own flags from it.
                IProductMismatch productMismatch = new Br010ProductMismatchInformationFactory().GetProductMismatchInformation(product);
                if (product.LogicalNodes != null)
                {
                    // The existing logical nodes are replaced only when the service sends a list;
                    // a null list keeps the previous nodes.
                    eswpsProduct.LogicalNodes.Clear();
                    foreach (var node in product.LogicalNodes)
                    {
                        Node eswpsNode = new Node(node);
                        // Vendor nodes and FILE-protocol nodes are not added to LogicalNodes at
                        // all, so they carry no mismatch flags.
                        if (!eswpsNode.IsVendorNode && node.Protocol != ServiceContracts.Protocol.FILE) // Ignore PC-Logs
                        {
                            INodeMismatch nm = productMismatch.GetNodeMismatch(node);
                            eswpsNode.Mismatch = new NodeMismatch()
                            {
                                HardwareMismatch = nm.HardwareMismatch,
                                SoftwareMismatch = nm.SoftwareMismatch,
                                SubHardwareMismatch = nm.SubHardwareMismatch,
                                CentralNodeMissing = nm.CentralNodeMissing,
                                PhysicalNodeMissing = nm.PhysicalNodeMissing,
                            };
                            eswpsProduct.LogicalNodes.Add(eswpsNode);
                            // A kept node whose physical counterpart has no chassis id and a
                            // Tea2Plus architecture makes the product-level mismatch ignore the
                            // electrical architecture; one such node is enough.
                            if (eswpsNode.PhysicalNode != null && eswpsNode.PhysicalNode.ChassisId == null && eswpsNode.PhysicalNode.ElectricalArchitecture != null &&
                                eswpsNode.PhysicalNode.ElectricalArchitecture.Architecture == ProductProfileDomain.ElectricalArchitecture.Type.Tea2Plus)
                            {
                                ignoreElectricalArchitecture = true;
                            }
                        }
                    }
                }

                // The summary is built after all nodes are scanned, so
                // ignoreElectricalArchitecture reflects every node; NOK is traced when any
                // blocking or non-blocking mismatch remains.
                ProductMismatch pm = new ProductMismatch(productMismatch, ignoreElectricalArchitecture);
                eswpsProduct.ProductMismatch = pm;
                // Tracing:
                Tracer.TraceBusinessTask("Mismatch verification finished - " + ((pm.HasBlockingMismatches || pm.HasNonBlockingMismatches) ? "NOK" : "OK"));
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Runs a cached product information lookup on the caller's proxy, without opening or
        /// closing a channel. It returns the task response or throws through HandleError.
        /// </summary>
        private ServiceContracts.SystemTasks.GetCachedProductInformationResponse GetProductInformation(ServiceContracts.IProductService proxy, ServiceContracts.ProductIdentifierValues productIdentifierValues, bool getNodelist)
        {
            Tracer.TraceVerboseEntered(proxy, productIdentifierValues, getNodelist);
            SystemRequest request = CreateSystemRequest();
            List<Task> taskList = new List<Task>();
            SystemTasks.GetCachedProductInformationTask readPhysicalProductInformatinTask;
            SystemResponse systemResponse;
            SystemTasks.GetCachedProductInformationResponse productInformation = null;

            readPhysicalProductInformatinTask = new SystemTasks.GetCachedProductInformationTask();
            readPhysicalProductInformatinTask.Id = "Read Product Content";
            readPhysicalProductInformatinTask.ProductIdentifierValues = productIdentifierValues;
            // The single flag controls both central and physical node retrieval, so the two are
            // always requested together.
            readPhysicalProductInformatinTask.RetrieveCentralNodeInformation = getNodelist;
            readPhysicalProductInformatinTask.RetrievePhysicalNodeInformation = getNodelist;
            taskList.Add(readPhysicalProductInformatinTask);
            request.TaskList = taskList;

            // The trace prefers the chassis id and falls back to the VIN when no chassis id is
            // set.
            string productIdentifierString = productIdentifierValues.ChassisId == null ? productIdentifierValues.VIN : productIdentifierValues.ChassisId.ToString();
            Tracer.TraceBusinessTask("Starting to read product content - " + productIdentifierString);
            systemResponse = proxy.ExecuteSystemRequest(request);
            Tracer.TraceBusinessTask("Finished reading product content - " + productIdentifierString);

            // As in the other system requests, the no-connected-product code at the top level
            // still lets the cached information be read.
            if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
            {
                productInformation = (SystemTasks.GetCachedProductInformationResponse)systemResponse.TaskResponseList[0];
                if (productInformation.Error != null)
                {
                    this.HandleError(productInformation.Error);
                }
            }
            else
            {
                this.HandleError(systemResponse.Error);
            }
            Tracer.TraceVerboseLeaving(productInformation);
            return productInformation;
        }

        /// <summary>
        /// Resolves the product id behind an adapter on the caller's proxy. The empty-string start
        /// value is returned only if the service reports success with an empty id.
        /// </summary>
        private string GetProductId(ServiceContracts.IProductService proxy, string adapterId)
        {
            Tracer.TraceVerboseEntered(proxy, adapterId);
            SystemRequest request = CreateSystemRequest();
            List<Task> taskList = new List<Task>();
            ServiceContracts.SystemTasks.GetProductIdTask getProductIdTask;
            SystemResponse systemResponse;
            SystemTasks.GetProductIdResponse getProductIdResponse;
            string productId = "";

            getProductIdTask = new SystemTasks.GetProductIdTask();
            getProductIdTask.AdapterId = adapterId;
            // All three waits are enabled, so the request returns only after the adapter is
            // available, a product is connected and it is identified, or once the service gives up
            // with an error.
            getProductIdTask.WaitForAdapterAvailability = true;
            getProductIdTask.WaitForProductConnection = true;
            getProductIdTask.WaitForProductIdentification = true;
            taskList.Add(getProductIdTask);
            request.TaskList = taskList;

            systemResponse = proxy.ExecuteSystemRequest(request);

            if (systemResponse.Error == null || systemResponse.Error.ErrorCode == NoConnectedProductErrorCode)
            {
                getProductIdResponse = (SystemTasks.GetProductIdResponse)systemResponse.TaskResponseList[0];
                if (getProductIdResponse.Error == null)
                {
                    productId = getProductIdResponse.ProductId;
                }
                else
                {
                    HandleError(getProductIdResponse.Error);
                }
            }
            else
            {
                HandleError(systemResponse.Error);
            }
            Tracer.TraceInformation("Product Id: " + productId);
            Tracer.TraceVerboseLeaving(productId);
            return productId;
        }

        /// <summary>
        /// Counts active faults across three fault families; a null list gives 0. For example two
        /// active Tea2Plus faults, one inactive J1587 fault and one previously active J1939 fault
        /// give 3.
        /// </summary>
        private int GetNumberOfActiveFaults(List<ServiceContracts.Fault> list)
        {
            Tracer.TraceVerboseEntered(list);

            if (list == null)
            {
                return 0;
            }

            int count = 0;

            // TEA 2+
            var tea2PlusFaults = list.FindAll(fault => fault is ServiceContracts.Tea2PlusFault)
                                     .ConvertAll(fault => fault as ServiceContracts.Tea2PlusFault);
            // Faults of any type other than these three families are not counted.
            count += tea2PlusFaults.Count(fault => fault.DtcMappedStatus == ServiceContracts.DtcMappedStatusEnum.Active);

            // J1587
            var j1587Faults = list.FindAll(fault => fault is ServiceContracts.J1587Fault)
                                  .ConvertAll(fault => fault as ServiceContracts.J1587Fault);
            count += j1587Faults.Count(fault => fault.FaultStatus == ServiceContracts.DtcMappedStatusEnum.Active);

            // J1939
            var j1939Faults = list.FindAll(fault => fault is ServiceContracts.J1939Fault)
                                 .ConvertAll(fault => fault as ServiceContracts.J1939Fault);
            // For J1939, previously active faults count as well as active ones, unlike the other
            // two families.
            count += j1939Faults.Count(fault => fault.FaultStatus == ServiceContracts.J1939FaultStatusType.Active || fault.FaultStatus == ServiceContracts.J1939FaultStatusType.PreviouslyActive);

            Tracer.TraceVerboseLeaving(count);
            return count;
        }

        /// <summary>
        /// Case-sensitive exact match on the user's Unit string; "us" or null falls through to SI.
        /// </summary>
        private DataTasks.DistanceUnit GetTargetUnitType()
        {
            if (userManager.CurrentUser.Unit == "US")
            {
                return DataTasks.DistanceUnit.US;
            }
            return DataTasks.DistanceUnit.SI;
        }

        private SystemRequest CreateSystemRequest()
        {
            return (SystemRequest)this.CreateRequest(new SystemRequest());
        }

        private DataRequest CreateDataRequest()
        {
            return (DataRequest)this.CreateRequest(new DataRequest());
        }

        /// <summary>
        /// Fills in the user identity and language from the current user and gives every request a
        /// new GUID Id, which is what OngoingDataRequests tracks. The same object is returned so
        /// the typed wrappers can cast it back.
        /// </summary>
        private Request CreateRequest(Request request)
        {
            Tracer.TraceVerboseEntered();
            var user = userManager.CurrentUser;
            request.Language = user.Language;
            request.DealerId = user.DealerId;
            request.ClientId = user.ClientId;
            request.UserId = user.UserId;
            request.Id = Guid.NewGuid().ToString();
            Tracer.TraceVerboseLeaving(request);
            return request;
        }

        /// <summary>
        /// Copies an IProductIdentifier into the service contract type, or returns null when the
        /// identifier is null.
        /// </summary>
        private SeldeVan.Waf.ProductService.Services.ProductIdentifierValues GetProductIdentifierValue(IProductIdentifier productIdentifier)
        {
            Tracer.TraceVerboseEntered(productIdentifier);
            ServiceContracts.ProductIdentifierValues productIdentifierValues = null;
            if (productIdentifier != null)
            {
                productIdentifierValues = new ServiceContracts.ProductIdentifierValues();
                productIdentifierValues.ProductId = productIdentifier.ProductId;
                productIdentifierValues.RegNumber = productIdentifier.RegNumber;
                productIdentifierValues.VIN = productIdentifier.VIN;
                productIdentifierValues.ChassisId = this.CreateServiceChassisId(productIdentifier.ChassisId);
            }
            Tracer.TraceVerboseLeaving(productIdentifier);
            return productIdentifierValues;
        }

        /// <summary>
        /// Builds model values only when at least one of company, architecture, product type or
        /// model is present, otherwise null. A missing architecture is sent explicitly as Unknown.
        /// </summary>
        private ServiceContracts.ModelIdentifierValues GetModelIdentifier(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);
            ServiceContracts.ModelIdentifierValues mvalues = null;
            if (product.Company != null || product.ElectricalArchitecture != null || product.ProductType != null || product.ProductModel != null)
            {
                mvalues = new ServiceContracts.ModelIdentifierValues();
                if (product.Company != null)
                {
                    mvalues.CompanyCode = product.Company.Code;
                    mvalues.BusinessArea = product.Company.BusinessArea;
                }
                if (product.ElectricalArchitecture != null)
                {
                    // The mixed architecture has no direct service counterpart, so it is sent as
                    // Tea2Plus with MixedElectricalSystem set.
                    if(product.ElectricalArchitecture.Architecture == ProductProfileDomain.ElectricalArchitecture.Type.Tea2PlusMixed)
                    {
                        mvalues.ElectricalSystem = SmartCableServiceContracts.ArchitectureType.Tea2Plus;
                        mvalues.MixedElectricalSystem = true;
                    }
                    else
                    {
                        SmartCableServiceContracts.ArchitectureType architecture = SmartCableServiceContracts.ArchitectureType.Unknown;
                        // The conversion's return value is not checked; ElectricalSystem receives
                        // whatever the out parameter holds after the call.
                        SeldeVan.Waf.Common.ExtensionMethods.ExtensionMethods.TryConvertEnumValue(product.ElectricalArchitecture.Architecture, out architecture);
                        mvalues.ElectricalSystem = architecture;
                    }
                }
                else
                {
                    mvalues.ElectricalSystem = SmartCableServiceContracts.ArchitectureType.Unknown;
                }
                if (product.ProductType != null)
                {
                    mvalues.MachineType = product.ProductType.Id.ToString();
                }
                if (product.ProductModel != null)
                {
                    mvalues.Model = product.ProductModel.Id;
                }
            }
            Tracer.TraceVerboseLeaving(mvalues);
            return mvalues;
        }

        /// <summary>
        /// Copies series and number into the service chassis id type; a null input gives null.
        /// </summary>
        private SmartCableServiceContracts.ChassisId CreateServiceChassisId(ChassisId id)
        {
            Tracer.TraceVerboseEntered(id);
            SmartCableServiceContracts.ChassisId Id = null;
            if (id != null)
            {
                Id = new SmartCableServiceContracts.ChassisId();
                Id.ChassisSeries = id.ChassisSeries;
                Id.ChassisNumber = id.ChassisNumber;
            }
            Tracer.TraceVerboseLeaving(Id);
            return Id;
        }

        /// <summary>
        /// Restores the construction-time UI culture before creating the exception, then always
        /// throws.
        /// </summary>
        private void ThrowAdapterNotConnectedException()
        {
            Tracer.TraceVerboseEntered();
            if (Thread.CurrentThread.CurrentUICulture != this.currentUICulture)
            {
                Thread.CurrentThread.CurrentUICulture = this.currentUICulture;
            }
            Tracer.TraceInformation("Adapter not connected");
            Tracer.TraceVerboseLeaving();
            throw new AdapterNotConnectedException();
        }

        private void ThrowProductNotConnectedException()
        {
            Tracer.TraceVerboseEntered();
            if (Thread.CurrentThread.CurrentUICulture != this.currentUICulture)
            {
                Thread.CurrentThread.CurrentUICulture = this.currentUICulture;
            }
            Tracer.TraceInformation("Product not connected");
            Tracer.TraceVerboseLeaving();
            throw new Exceptions.ProductNotConnectedException();
        }

        /// <summary>
        /// Maps a service error to a domain exception and always throws it after tracing. The
        /// branches are tested in order and the first match wins, so an error matching two branches
        /// gets the earlier exception type.
        /// </summary>
        private void HandleError(Error e)
        {
            Tracer.TraceVerboseEntered();
            if (Thread.CurrentThread.CurrentUICulture != this.currentUICulture)
            {
                Thread.CurrentThread.CurrentUICulture = this.currentUICulture;
            }
            Exception exception;
            // Error types that mean the product is missing or not responding, plus the raw product
            // timeout code, all become ProductNotConnectedException wrapping the full error
            // message.
            if (e is ProductNotAvailable || e is NoProductSelected || e is ServiceContracts.PartialFail
                || e is SelectedProductNotAvailable || e is SelectedProductNotConnected || e is TaskProductConnectionMissing || e is TimeoutWaitingForProductId || e is NoConnectedProduct || e.ErrorCode == ProductTimeoutErrorCode)
            {
                exception = new Exceptions.ProductNotConnectedException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is SelectedProductDifferentFromConnected)
            {
                exception = new Exceptions.SelectedProductDifferentFromConnectedException(new WafException(this.GetErrorMessage(e)));
            }

            else if (e is ConnectedProductNotResponding)
            {
                // ConnectedProductNotResponding is reported to callers as
                // ElectricalArchitectureNotSupportedException.
                exception = new Exceptions.ElectricalArchitectureNotSupportedException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is AdapterNotConnected || e is AdapterNotAvailable)
            {
                exception = new AdapterNotConnectedException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is IncompatibleFirmware)
            {
                exception = new IncompatibleAdapterFirmwareException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is FailedToReadInformation)
            {
                exception = new FailedToReadProductInformationException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is CSDownloadDataFailed)
            {
                exception = new CentralDataDownloadFailedException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is NotAuthorizedToUseProduct)
            {
                exception = new ProductDomain.Exceptions.NotAuthorizedForProductsException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is NotAuthorizedToUseWarehouse)
            {
                exception = new ProductDomain.Exceptions.NotAuthorizedForFixturesException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is ConnectedProductKeyOff || e.ErrorCode == ProductKeyOffErrorCode)
            {
                // The key-off check accepts either the error type or the raw key-off code.
                exception = new KeyOffException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e is ConnectedProductKeyError)
            {
                exception = new UnexpectedCommunicationException(new WafException(this.GetErrorMessage(e)));
            }
            else if (e.ErrorCode == IncompatibleProtocolErrorCode)
            {
                // Only errors no earlier branch claimed reach the protocol code check; anything
                // still unmatched becomes a plain WafException.
                exception = new IncompatibleProtocolException(new WafException(this.GetErrorMessage(e)));
            }
            else
            {
                exception = new WafException(this.GetErrorMessage(e));
            }
            Tracer.TraceException(exception);

            Tracer.TraceVerboseLeaving();
            throw exception;
        }

        /// <summary>
        /// Concatenates the description of the error and each inner error, so an error "A" with
        /// inner "B" gives "ProductService error\n\nA\n\nB".
        /// </summary>
        private string GetErrorMessage(Error e)
        {
            Tracer.TraceVerboseEntered(e);
            string result = "ProductService error";
            Error innerError = e;
            while (innerError != null)
            {
                result = result + "\n\n" + innerError.Description;
                innerError = innerError.InnerError;
            }
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Opens the status channel and registers for callbacks filtered to the selected adapter.
        /// It returns true when registered or already registered and false on any failure; in the
        /// failure case productService is reset to null so a later call can try again.
        /// </summary>
        public bool RegisterStatusEvents()
        {
            Tracer.TraceVerboseEntered();
            // The InstanceContext wraps this object, so the service's callbacks are dispatched to
            // ReportStatus on this instance.
            var context = new InstanceContext(this);
            ServiceContracts.RegisterStatusCallbackRequest request = new ServiceContracts.RegisterStatusCallbackRequest();

            lock (connectivityLock)
            {
                try
                {
                    // An existing channel makes the call a no-op, so repeated calls do not
                    // register twice.
                    if (this.productService == null)
                    {
                        this.productService = this.serviceFactory.GetProductServiceStatus(context);
                        try
                        {
                            request.FilterOnSelectedAdapter = true;
                            ServiceContracts.RegisterStatusCallbackResponse response = this.productService.Proxy.RegisterStatusCallback(request);
                            this.statusCallbackRequestId = response.StatusCallbackRequestId;
                            // Fault handlers are attached only after registration succeeded, so a
                            // channel that never registered cannot trigger a restart.
                            context.Faulted += this.StatusInstanceContext_Faulted;
                            this.productService.Faulted += this.ProductService_Faulted;
                        }
                        catch (Exception exception)
                        {
                            Tracer.TraceException(exception);
                            this.productService.Close();
                            // Closes the half-opened channel and rethrows to the outer catch,
                            // which clears productService and reports false.
                            throw;
                        }
                    }
                    Tracer.TraceVerboseLeaving(true);
                    return true;
                }
                catch (Exception exception)
                {
                    Tracer.TraceWarning("Could not register ProductService status callback at startup");
                    Tracer.TraceException(exception);
                    this.productService = null;
                    Tracer.TraceVerboseLeaving(false);
                    return false;
                }
            }
        }

        /// <summary>
        /// Cancels the status callback and closes the status channel; it does nothing when no
        /// channel or callback id exists.
        /// </summary>
        public void UnRegisterStatusEvents()
        {
            Tracer.TraceVerboseEntered();
            ServiceContracts.CancelStatusCallbackRequest request = new ServiceContracts.CancelStatusCallbackRequest();

            if (this.productService != null && !string.IsNullOrEmpty(this.statusCallbackRequestId))
            {
                lock (connectivityLock)
                {
                    try
                    {
                        request.StatusCallbackRequestId = this.statusCallbackRequestId;
                        this.productService.Proxy.CancelStatusCallback(request);
                    }
                    catch (Exception exception)
                    {
                        Tracer.TraceWarning("Could not cancel ProductService status callback on closing");
                        Tracer.TraceException(exception);
                    }
                    finally
                    {
                        // The channel is closed even when cancelling fails, and productService is
                        // then cleared so RegisterStatusEvents can open a new one.
                        this.productService.Close();
                    }
                    this.productService = null;
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Both fault handlers swallow exceptions because they run from channel fault
        /// notifications, where an exception would have no caller to reach.
        /// </summary>
        private void ProductService_Faulted()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                this.RestartFailingStatusCallbacks();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            Tracer.TraceVerboseLeaving();
        }

        private void StatusInstanceContext_Faulted(object sender, EventArgs e)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                this.RestartFailingStatusCallbacks();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Replaces a faulted status channel with a new one and registers again with the same
        /// selected-adapter filter. The old channel is closed first, and any failure is only
        /// traced.
        /// </summary>
        private void RestartFailingStatusCallbacks()
        {
            Tracer.TraceVerboseEntered();
            // A new InstanceContext is needed because the faulted one cannot be reused; the fault
            // handlers are attached to it again after registration.
            InstanceContext context = new InstanceContext(this);
            ServiceContracts.RegisterStatusCallbackRequest request = new ServiceContracts.RegisterStatusCallbackRequest();

            Tracer.TraceWarning("ProductService callback failed. Will try to restart callback listener.");
            lock (connectivityLock)
            {
                try
                {
                    // Closing a faulted channel can throw, so that failure is traced and does not
                    // stop the new registration.
                    if (this.productService != null)
                    {
                        this.productService.Close();
                    }
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                }
                try
                {
                    this.productService = this.serviceFactory.GetProductServiceStatus(context);
                    try
                    {
                        request.FilterOnSelectedAdapter = true;
                        ServiceContracts.RegisterStatusCallbackResponse response = this.productService.Proxy.RegisterStatusCallback(request);
                        this.statusCallbackRequestId = response.StatusCallbackRequestId;
                        context.Faulted += this.StatusInstanceContext_Faulted;
                        this.productService.Faulted += this.ProductService_Faulted;
                    }
                    catch (Exception exception)
                    {
                        Tracer.TraceVerbose("Handled exception");
                        Tracer.TraceException(exception);
                        // On a failed registration the new channel is closed but stays assigned to
                        // productService.
                        this.productService.Close();
                        Tracer.TraceException(exception);
                    }
                }
                catch (Exception exception)
                {
                    // Reached when the factory cannot create the status channel at all, for
                    // example when no endpoint is reachable.
                    Tracer.TraceError("No endpoint to ProductServiceStatus - is the service running and correctly configured?");
                    Tracer.TraceWarning("Not possible to register callbacks from ProductService.");
                    Tracer.TraceException(exception);
                }
            }
        }

        /// <summary>
        /// Turns one status callback into ProductStatusChangedEventArgs. Each flag is derived
        /// independently from ProductStatus, AdapterStatus or the SystemStatusSelected bit flags.
        /// For example EngineOn with adapter Connected gives engineStatus true, adapterConnected
        /// true and productConnected false.
        /// </summary>
        public void ReportStatus(ServiceContracts.ReportStatusResponse reportStatusResponse)
        {
            Tracer.TraceVerboseEntered(reportStatusResponse);
            bool productConnected = false;
            bool? engineStatus = null;
            bool engineStatusOld = false;
            bool adapterConnected = false;
            bool spnDetected = false;
            bool tscInhibited = false;
            bool engineRunning = false;
            bool isSelectedProduct = false;
            bool isSelectedProductDisconnected = false;
            bool isProductFeatureAccessChecked = false;

            // Get the Target Product Id for internal processing
            string targetProductId = reportStatusResponse.TargetProductId;

            // engineRunning is true only for the output-protection-inhibited product status.
            engineRunning = reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.EngineTurnOutputProtectionRequestInhibited;

            // Engine on or off?
            if (reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.EngineOn || reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.EngineOff)
            {
                // engineStatus stays null for every product status other than EngineOn and
                // EngineOff, so subscribers can tell "unknown" from "off".
                engineStatus = reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.EngineOn;
            }

            // Product Connected?                    
            if (reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.ProductConnected
                || reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.ProductDisconnected 
                || reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.EngineTurnOutputProtectionRequestInhibited)
            {
                // productConnected is set for ProductConnected, ProductDisconnected and the
                // output-protection-inhibited status; DisabledWithNewData also sets it further
                // down.
                productConnected = true;
            }

            if (reportStatusResponse.AdapterStatus == ServiceContracts.AdapterStatusType.CommunicationFault)
            {
                // A communication fault on the adapter is the only status that sets
                // isProductFeatureAccessChecked.
                isProductFeatureAccessChecked = true;
            }

            // Internal selected product?
            if ((reportStatusResponse.SystemStatusSelected & ServiceContracts.SelectedProductStatusType.SelectedProductConnected) == ServiceContracts.SelectedProductStatusType.SelectedProductConnected)
            {
                // SystemStatusSelected is a bit set, so the connected and disconnected flags are
                // tested separately with masks and can both be true.
                isSelectedProduct = true;
            }

            Tracer.TraceVerbose("Adapter status: " + reportStatusResponse.AdapterStatus);
            Tracer.TraceVerbose("Product status: " + reportStatusResponse.ProductStatus);

            // Adapter connected?                     
            if (reportStatusResponse.AdapterStatus == ServiceContracts.AdapterStatusType.Connected || reportStatusResponse.AdapterStatus == ServiceContracts.AdapterStatusType.UnableToConnect)
            {
                // UnableToConnect also counts as connected for the adapter, while it separately
                // sets tscInhibited below.
                adapterConnected = true;
            }

            // Adapter Not connected - don't want to reset EngineOn status
            if (reportStatusResponse.AdapterStatus == ServiceContracts.AdapterStatusType.Disconnected)
            {
                adapterConnected = false;
            }

            // SPN Detected?
            if (reportStatusResponse.AdapterStatus == ServiceContracts.AdapterStatusType.ConnectedMsgDetected)
            {
                // ConnectedMsgDetected sets only spnDetected and leaves adapterConnected false.
                spnDetected = true;
            }

            // Internal disconnected product?
            if ((reportStatusResponse.SystemStatusSelected & ServiceContracts.SelectedProductStatusType.SelectedProductDisconnected) == ServiceContracts.SelectedProductStatusType.SelectedProductDisconnected)
            {
                isSelectedProductDisconnected = true;
            }

            // Adapter enabled or disabled for TSC?
            if (reportStatusResponse.AdapterStatus == ServiceContracts.AdapterStatusType.UnableToConnect || reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.ProductDisconnected)
            {
                // Either the adapter being unable to connect or the product reporting disconnected
                // sets tscInhibited.
                tscInhibited = true;
            }

            if (reportStatusResponse.ProductStatus == ServiceContracts.ProductStatusType.DisabledWithNewData)
            {
                // DisabledWithNewData marks the product as connected and flags the engine status
                // as old, while engineStatus itself stays null.
                productConnected = true;
                engineStatusOld = true;
            }

            // Raise Event
            ProductStatusChangedEventArgs eventArgs = new ProductStatusChangedEventArgs(targetProductId, engineStatus, productConnected, isSelectedProduct, adapterConnected, isSelectedProductDisconnected, tscInhibited, engineRunning, engineStatusOld, spnDetected, isProductFeatureAccessChecked);
            Tracer.TraceInformation(eventArgs.ToString());
            // The event is raised for every callback, even when none of the flags changed since
            // the previous one.
            this.OnProductStatusChanged(eventArgs);

            Tracer.TraceVerboseLeaving();
        }

        #endregion
    }
}
