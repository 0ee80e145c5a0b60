/*
 * Wraps a product service behind typed calls. Vehicle lookups by product id or chassis id, and
 * parameter-group reads, each become a single-task request sent through a short-lived service
 * wrapper. The reply is checked for envelope and task errors, then mapped into workshop model
 * entities. File transfers instead use a callback wrapper that stays open in a static dictionary
 * keyed by eswmId until completion or cancel removes and disposes it. The status callback is
 * registered when ProductUpdated gets its first handler; status callbacks reporting a Modified
 * product are re-raised as that event, and disposal tears down the status callback channel.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.TechTool.ServiceWrapper;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using Error = SeldeVan.Waf.ProductService.Services.Error;
using Product = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities.Product;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService
{
    /// <summary>
    /// Implements IProductServiceStatusClient so the instance itself is passed as the callback
    /// target when registering for status, which is how ReportStatus gets called.
    /// </summary>
    public class ProductServiceProxy : ProxyBase, IProductServiceProxy, IDisposable, IProductServiceStatusClient
    {
        /// <summary>
        /// Passed as the source name to ProxyResponseWithErrorException by the validation methods
        /// whenever the service reports an error.
        /// </summary>
        internal const string ProxyName = "Product Service Proxy";

        /// <summary>
        /// Serializes the fault handler so two Faulted events cannot interleave tearing down and
        /// re-creating the callback wrapper.
        /// </summary>
        private readonly object lockThis = new object();
        /// <summary>
        /// Set only by Dispose(true); GetCachedProductInformation and ReadProductParameters throw
        /// ObjectDisposedException once it is true.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Assigned once in the static constructor from the assembly name and stamped as ServiceId
        /// on every SystemRequest and DataRequest built here.
        /// </summary>
        private static readonly string serviceId;

        /// <summary>
        /// Status callback channel; it is created and registered in RegisterForStatusCallback, and
        /// set back to null whenever it is torn down.
        /// </summary>
        private IServiceWrapperWithCallback<IProductServiceStatus, IProductServiceStatusClient>
            serviceWrapperWithCallback;

        /// <summary>
        /// Static, so every proxy instance in the AppDomain shares it; each entry holds a running
        /// transfer's callback wrapper under its eswmId until DisposeAsynchronousRequest disposes
        /// and removes it.
        /// </summary>
        internal static IDictionary<string, AsynchronousRequest<IProductServiceExtended, IProductServiceClient, DataResponse>>
            CachedAsynchronousRequests { get; private set; }

        static ProductServiceProxy()
        {
            serviceId = typeof(ProductServiceProxy).Assembly.GetName().Name;

            // A ConcurrentDictionary because completion callbacks and callers may add and remove
            // entries from different threads; it is used through IDictionary, so Add throws
            // ArgumentException on a duplicate key.
            CachedAsynchronousRequests =
                new ConcurrentDictionary<string, AsynchronousRequest<IProductServiceExtended, IProductServiceClient, DataResponse>>();
        }

        public ProductServiceProxy(IServiceWrapperFactory serviceWrapperFactory, IMapper mapper)
            : base(serviceWrapperFactory, mapper)
        {
        }

        /// <summary>
        /// Lets a caller seed the shared cache with existing transfer entries.
        /// </summary>
        internal ProductServiceProxy(IServiceWrapperFactory serviceWrapperFactory, IMapper mapper,
            IDictionary<string, AsynchronousRequest<IProductServiceExtended, IProductServiceClient, DataResponse>>
                initialAsynchronousRequests)
            : base(serviceWrapperFactory, mapper)
        {
            // A null argument leaves the static cache untouched; a non-null one replaces its
            // contents for all instances without disposing the wrappers of the entries dropped by
            // Clear.
            if (initialAsynchronousRequests != null)
            {
                CachedAsynchronousRequests.Clear();
                foreach (var request in initialAsynchronousRequests)
                {
                    CachedAsynchronousRequests.Add(request);
                }
            }
        }

        /// <summary>
        /// Callback from the status service; a null response or any status other than Modified is
        /// ignored, so only modifications reach ProductUpdated.
        /// </summary>
        public void ReportStatus(ReportStatusResponse reportStatusResponse)
        {
            if (reportStatusResponse == null || reportStatusResponse.ProductStatus !=
                ProductStatusType.Modified)
            {
                return;
            }
            RaiseProductUpdated(reportStatusResponse.TargetProductId);
        }

        /// <summary>
        /// Builds a task carrying only the ProductId, runs it as a system request (which validates
        /// the reply), then maps the product out of the response.
        /// </summary>
        public Product GetCachedProductInformation(string productId)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            // Blank or whitespace ids are rejected too, still as ArgumentNullException.
            if (string.IsNullOrWhiteSpace(productId))
            {
                throw new ArgumentNullException("productId");
            }

            Tracer.TraceInformation("Trying to retrieve information for Product Id: '{0}'.", productId);

            GetCachedProductInformationTask getCachedProductInformationTask =
                CreateGetCachedProductInformationTask(productId);
            GetCachedProductInformationResponse getCachedProductInformationResponse =
                ExecuteGetCachedProductInformation(getCachedProductInformationTask);

            return ExtractProductFromGetCachedProductInformationResponse(getCachedProductInformationResponse);
        }

        /// <summary>
        /// Chassis variant: maps the model ChassisId to the service type and also sets
        /// RetrieveCentralNodeInformation, which the product-id lookup does not.
        /// </summary>
        public Product GetCachedProductInformation(ChassisId chassisId)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            if (chassisId == null)
            {
                throw new ArgumentNullException("chassisId");
            }

            Tracer.TraceInformation("Trying to retrieve information for Chassis Id: '{0} {1}'.",
                chassisId.ChassisSeries, chassisId.ChassisNumber);

            GetCachedProductInformationTask getCachedProductInformationTask =
                CreateGetCachedProductInformationTask(Mapper.Map<ChassisId, Waf.Services.Common.ChassisId>(chassisId));
            GetCachedProductInformationResponse getCachedProductInformationResponse =
                ExecuteGetCachedProductInformation(getCachedProductInformationTask);

            return ExtractProductFromGetCachedProductInformationResponse(getCachedProductInformationResponse);
        }

        private ProductUpdateEventHandler productUpdated;

        public event ProductUpdateEventHandler ProductUpdated
        {
            add
            {
                lock (lockThis)
                {
                    // The product service reports status changes only to a registered callback.
                    if (serviceWrapperWithCallback == null)
                    {
                        RegisterForStatusCallback();
                    }

                    productUpdated += value;
                }
            }
            remove
            {
                lock (lockThis)
                {
                    productUpdated -= value;
                }
            }
        }

        /// <summary>
        /// Cancels a running transfer by sending a CancelTask that names the cached request's
        /// RequestReferenceId; the cache entry is removed only after the cancel reply validates, so
        /// a rejected cancel leaves the entry in place.
        /// </summary>
        public void CancelIswFileTransfer(string eswmId)
        {
            if (string.IsNullOrEmpty(eswmId) || !CachedAsynchronousRequests.ContainsKey(eswmId))
            {
                throw new ArgumentException("Invalid ESWM Id.");
            }
            var asynchronousRequestInfo = CachedAsynchronousRequests[eswmId];
            // The non-generic ExecuteSystemRequest used below does not assign task ids, so the
            // CancelTask gets its own Guid here.
            CancelTask cancelTask = new CancelTask
            {
                Id = Guid.NewGuid().ToString(),
                RequestId = asynchronousRequestInfo.RequestReferenceId
            };
            SystemRequest request = CreateSystemRequest(cancelTask);
            SystemResponse response = ExecuteSystemRequest(request);
            ValidateResponse(response);
            DisposeAsynchronousRequest(eswmId);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ProductServiceProxy()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer path returns at once and leaves isDisposed false; only an explicit Dispose
        /// tears down the callback wrapper, and repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposed || !isDisposing)
            {
                return;
            }

            DisposeServiceWrapperWithCallback();
            isDisposed = true;
        }

        /// <summary>
        /// Unsubscribes, then detaches the Faulted handler before Dispose, so a fault raised while
        /// closing cannot trigger a re-registration; the field is nulled so a second call returns
        /// early.
        /// </summary>
        private void DisposeServiceWrapperWithCallback()
        {
            if (serviceWrapperWithCallback == null)
            {
                return;
            }
            serviceWrapperWithCallback.UnsubscribeAll();
            serviceWrapperWithCallback.Faulted -= ServiceWrapperWithCallbackOnFaulted;
            serviceWrapperWithCallback.Dispose();
            serviceWrapperWithCallback = null;
        }


        /// <summary>
        /// Copies ChassisId, VIN and ProductId from the identifier values and maps each non-null
        /// logical node; null entries in LogicalNodes are skipped rather than mapped.
        /// </summary>
        private Product ExtractProductFromGetCachedProductInformationResponse(
            GetCachedProductInformationResponse response)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response");
            }
            ProductIdentifierValues productIdentifierValues = response.Product.ProductIdentifierValues;
            Product product = new Product
            {
                ChassisId = Mapper.Map<Waf.Services.Common.ChassisId, ChassisId>(productIdentifierValues.ChassisId),
                Vin = productIdentifierValues.VIN,
                ProductId = productIdentifierValues.ProductId,
                LogicalNodes =
                    response.Product.LogicalNodes.Where(ln => ln != null)
                        .Select(ln => Mapper.Map<Waf.ProductService.Services.LogicalNode, Model.Entities.LogicalNode>(ln))
                        .ToList()
            };
            return product;
        }

        /// <summary>
        /// Filters on exactly one group, and RetrieveValue asks for the parameter values rather
        /// than just their definitions.
        /// </summary>
        private ReadProductParametersTask CreateReadProductParametersTask(string groupFilterId)
        {
            return new ReadProductParametersTask
            {
                RetrieveValue = true,
                ParameterFilter = new GroupParameterFilter { Groups = new List<string> { groupFilterId } }
            };
        }

        private GetCachedProductInformationTask CreateGetCachedProductInformationTask(string productId)
        {
            return new GetCachedProductInformationTask
            {
                ProductIdentifierValues = new ProductIdentifierValues { ProductId = productId },
            };
        }

        private GetCachedProductInformationTask CreateGetCachedProductInformationTask(
            Waf.Services.Common.ChassisId chassisId)
        {
            return new GetCachedProductInformationTask
            {
                ProductIdentifierValues = new ProductIdentifierValues
                {
                    ChassisId = chassisId
                },
                RetrieveCentralNodeInformation = true
            };
        }

        /// <summary>
        /// Wraps one task in a SystemRequest whose Id is a fresh Guid, separate from the task's own
        /// Id.
        /// </summary>
        private static SystemRequest CreateSystemRequest(Task task)
        {
            return new SystemRequest
            {
                ServiceId = serviceId,
                Id = Guid.NewGuid().ToString(),
                TaskList = new List<Task>
                {
                    task
                }
            };
        }

        private GetCachedProductInformationResponse ExecuteGetCachedProductInformation(
            GetCachedProductInformationTask task)
        {
            return ExecuteSystemRequest<GetCachedProductInformationTask, GetCachedProductInformationResponse>(task);
        }

        private ReadProductParametersResponse ExecuteReadProductParameters(ReadProductParametersTask task,
            string productId)
        {
            return ExecuteDataRequest<ReadProductParametersTask, ReadProductParametersResponse>(task, productId);
        }

        /// <summary>
        /// Gives the task a fresh Id, sends it in a DataRequest for productId, then checks that a
        /// TResponse with that Id came back before returning it.
        /// </summary>
        private TResponse ExecuteDataRequest<TTask, TResponse>(TTask task, string productId)
            where TResponse : TaskResponse where TTask : Task
        {
            task.Id = Guid.NewGuid().ToString();
            DataRequest dataRequest = CreateDataRequest(task, productId);
            DataResponse response = ExecuteDataRequest(dataRequest);
            ValidateResponse<TResponse>(response, task.Id);
            // The earlier id check guarantees First finds a match; matching on task.Id picks this
            // task's response even if the list holds other responses.
            return response.TaskResponseList.OfType<TResponse>().First((tr) => tr.Id == task.Id);
        }

        /// <summary>
        /// A wrapper is obtained and disposed per call, and validation runs after the using block,
        /// so the connection is closed even when validation throws.
        /// </summary>
        private DataResponse ExecuteDataRequest(DataRequest request)
        {
            DataResponse response;
            using (IServiceWrapper<IProductService> serviceWrapper =
                ServiceWrapperFactory.GetServiceWrapper<IProductService>())
            {
                response = serviceWrapper.Request<DataResponse>(s => s.ExecuteDataRequest(request));
            }
            ValidateResponse(response);
            return response;
        }

        private static DataRequest CreateDataRequest(Task task, string productId)
        {
            return new DataRequest
            {
                ServiceId = serviceId,
                Id = Guid.NewGuid().ToString(),
                ProductId = productId,
                TaskList = new List<Task>
                {
                    task
                }
            };
        }

        /// <summary>
        /// Same flow as the data path but without a product id: fresh task Id, single-task
        /// SystemRequest, envelope check, then lookup by Id.
        /// </summary>
        private TResponse ExecuteSystemRequest<TTask, TResponse>(TTask task) where TResponse : TaskResponse
            where TTask : Task
        {
            task.Id = Guid.NewGuid().ToString();
            SystemRequest request = CreateSystemRequest(task);
            SystemResponse response = ExecuteSystemRequest(request);
            ValidateResponse<TResponse>(response, task.Id);
            return response.TaskResponseList.OfType<TResponse>().First((tr) => tr.Id == task.Id);
        }

        private SystemResponse ExecuteSystemRequest(SystemRequest request)
        {
            SystemResponse response;
            using (IServiceWrapper<IProductService> serviceWrapper =
                ServiceWrapperFactory.GetServiceWrapper<IProductService>())
            {
                response = serviceWrapper.Request<SystemResponse>(s => s.ExecuteSystemRequest(request));
            }
            ValidateResponse(response);
            return response;
        }

        /// <summary>
        /// Adds type and id checks on top of the envelope checks: at least one TResponse must
        /// exist, and when taskResponseId is non-null one of them must carry that Id; a null id
        /// skips the second check.
        /// </summary>
        private void ValidateResponse<TResponse>(Response response, string taskResponseId)
            where TResponse : TaskResponse
        {
            ValidateResponse(response);
            if (!response.TaskResponseList.OfType<TResponse>().Any())
            {
                throw new ProxyResponseWithErrorException(string.Format("No TaskResponse of type '{0}'.",
                    typeof(TResponse).Name));
            }
            if (taskResponseId != null && response.TaskResponseList.OfType<TResponse>().All((tr) => tr.Id != taskResponseId))
            {
                throw new ProxyResponseWithErrorException(string.Format("No TaskResponse with id=='{0}'.",
                    taskResponseId));
            }
        }

        /// <summary>
        /// Checks run in a fixed order: null response, envelope Error, missing or empty task list,
        /// then the ErrorInIncludedTask flag or any task carrying an Error.
        /// </summary>
        private void ValidateResponse(Response response)
        {
            if (response == null)
            {
                throw new ProxyResponseWithErrorException("Response is null.");
            }
            if (response.Error != null)
            {
                throw new ProxyResponseWithErrorException(ProxyName, Mapper.Map<Error, TechToolException>(response.Error));
            }
            if (response.TaskResponseList == null || !response.TaskResponseList.Any())
            {
                throw new ProxyResponseWithErrorException(ProxyName, "No Item in TaskResponseList.", Mapper.Map<Error, TechToolException>(response.Error));
            }
            if (response.ErrorInIncludedTask ||
                response.TaskResponseList.Any(taskResponse => taskResponse.Error != null))
            {
                // When several task responses carry errors, only the first one's Error is mapped;
                // if only the flag was set, a null Error is mapped.
                TaskResponse taskResponse =
                    response.TaskResponseList.FirstOrDefault(tr => tr.Error != null);
                Error error = null;
                if (taskResponse != null)
                {
                    error = taskResponse.Error;
                }
                throw new ProxyResponseWithErrorException(ProxyName, "TaskResponse item contains error.", Mapper.Map<Error, TechToolException>(error));
            }
        }

        /// <summary>
        /// Same checks as the envelope validation, except that each failure disposes the given
        /// callback wrapper first, so a rejected transfer does not leave its callback channel open.
        /// </summary>
        private void ValidateResponse<TService, TCallback>(Response response,
            IServiceWrapperWithCallback<TService, TCallback> serviceWrapper)
        {
            if (response == null)
            {
                DisposeServiceWrapperWithCallback(serviceWrapper);
                throw new ProxyResponseWithErrorException("Response is null.");
            }
            if (response.Error != null)
            {
                DisposeServiceWrapperWithCallback(serviceWrapper);
                throw new ProxyResponseWithErrorException(ProxyName, Mapper.Map<Error, TechToolException>(response.Error));
            }
            if (response.TaskResponseList == null || !response.TaskResponseList.Any())
            {
                DisposeServiceWrapperWithCallback(serviceWrapper);
                throw new ProxyResponseWithErrorException(ProxyName, "No Item in TaskResponseList.", Mapper.Map<Error, TechToolException>(response.Error));
            }
            if (response.ErrorInIncludedTask ||
                response.TaskResponseList.Any(taskResponse => taskResponse.Error != null))
            {
                DisposeServiceWrapperWithCallback(serviceWrapper);
                TaskResponse erroneousTaskResponse =
                    response.TaskResponseList.FirstOrDefault(tr => tr.Error != null);
                Error error = erroneousTaskResponse != null ? erroneousTaskResponse.Error : null;
                throw new ProxyResponseWithErrorException(ProxyName, "TaskResponse item contains error.", Mapper.Map<Error, TechToolException>(error));
            }
        }

        /// <summary>
        /// Copies the delegate to a local so a handler that unsubscribes between the null check and
        /// the call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void RaiseProductUpdated(string productId)
        {
            ProductUpdateEventHandler handler = productUpdated;
            if (handler != null) handler(this, new ProductUpdateEventArgs(productId));
        }


        /// <summary>
        /// Opens a callback wrapper for the status service, hooks its Faulted event, and registers
        /// this instance as the callback client with FilterOnSelectedAdapter set to false.
        /// </summary>
        private void RegisterForStatusCallback()
        {

            serviceWrapperWithCallback =
                ServiceWrapperFactory.GetServiceWrapper<IProductServiceStatus, IProductServiceStatusClient>();
            serviceWrapperWithCallback.Faulted += ServiceWrapperWithCallbackOnFaulted;

            var registerStatusCallbackRequest = new RegisterStatusCallbackRequest {FilterOnSelectedAdapter = false};

            serviceWrapperWithCallback.Request<RegisterStatusCallbackResponse>(
                (s) => s.RegisterStatusCallback(registerStatusCallbackRequest), this);

            Tracer.TraceVerbose("Registered to ProductService Callbacks.");
        }

        /// <summary>
        /// On a fault, tears down and re-creates the status registration under the lock; the new
        /// wrapper gets the Faulted handler again, so every later fault repeats this cycle.
        /// </summary>
        private void ServiceWrapperWithCallbackOnFaulted(object sender, EventArgs eventArgs)
        {
            lock (lockThis)
            {
                DisposeServiceWrapperWithCallback();
                RegisterForStatusCallback();
            }
        }

        /// <summary>
        /// groupFilterId becomes the single group in the filter, and productId is sent as the
        /// DataRequest's ProductId.
        /// </summary>
        public Model.Entities.FldReadout ReadProductParameters(string groupFilterId, string productId)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
            Tracer.TraceInformation("Trying to read parameter information for selected Product.");

            ReadProductParametersTask readParametersTask =
                CreateReadProductParametersTask(groupFilterId);
            ReadProductParametersResponse response =
                ExecuteReadProductParameters(readParametersTask, productId);

            return ExtractReadoutFromReadProductParametersResponse(response);
        }

        /// <summary>
        /// A null Parameters list gives a null readout rather than an empty one.
        /// </summary>
        private FldReadout ExtractReadoutFromReadProductParametersResponse(
            ReadProductParametersResponse response)
        {
            if (response == null)
            {
                throw new ArgumentNullException("response");
            }
            if (response.Parameters == null)
            {
                return null;
            }

            // ReadoutDateTime is the local clock time when the response is mapped; null parameters
            // are dropped before mapping.
            FldReadout fieldparams = new FldReadout()
            {
                ReadoutDateTime = DateTime.Now,
                FldParameters = response.Parameters.Where(parameter => parameter != null).Select(parameter => Mapper.Map<Waf.ProductService.Services.Parameter, FldParameter>(parameter)).ToList()
            };
            return fieldparams;
        }


        /// <summary>
        /// Starts a file transfer and returns the DataRequest Id, not the task Id; progress and
        /// completion reach the caller's actions through a ProductServiceCallback bound to eswmId.
        /// </summary>
        public string TransferIswFilesAsync(string eswmId, IEnumerable<string> files, string targetPath,
            NodeId nodeId, Action<int> actionToCallWhenProgress,
            Action<IswFileTransferStatus> actionToCallWhenComplete)
        {
            var sendFilesToNodeTask = new SendFilesToNodeTask()
            {
                Id = Guid.NewGuid().ToString(),
                Files = files,
                Node = Mapper.Map<NodeId, Waf.Services.Common.NodeId>(nodeId),
                TargetPath = targetPath
            };
            // NonBlockingExecution is set and no ProductId is given; the node is identified only
            // by the task's Node.
            var dataRequest = new DataRequest
            {
                ServiceId = serviceId,
                TaskList = new List<Task>() { sendFilesToNodeTask },
                Id = Guid.NewGuid().ToString(),
                NonBlockingExecution = true
            };

            var productServiceCallback = new ProductServiceCallback(eswmId, actionToCallWhenProgress,
                OnAsynchronousRequestComplete(actionToCallWhenComplete));

            AsynchronousRequest<IProductServiceExtended, IProductServiceClient, DataResponse> asynchronousRequest =
                ExecuteRequestWithCallBack<IProductServiceExtended, IProductServiceClient, DataResponse>((IProductServiceExtended service) => service.ExecuteDataRequest(dataRequest), productServiceCallback, eswmId);

            // Validates the immediate reply; on failure the callback wrapper is disposed and the
            // exception propagates before anything is cached.
            ValidateResponse(asynchronousRequest.Response, asynchronousRequest.ServiceWrapper);

            // Cached only after validation succeeds; Add throws if eswmId is already cached.
            CachedAsynchronousRequests.Add(eswmId, asynchronousRequest);
            return dataRequest.Id;
        }


        /// <summary>
        /// The completion delegate first removes and disposes the cached request, then validates
        /// the final response and maps it to an IswFileTransferStatus. Both steps run inside
        /// DontThrowExceptionFunctionExecution, and its result is always passed to
        /// actionToCallWhenComplete.
        /// </summary>
        private Action<string, DataResponse> OnAsynchronousRequestComplete(
            Action<IswFileTransferStatus> actionToCallWhenComplete)
        {
            return (eswmId, dataResponse) =>
            {
                var result = DontThrowExceptionFunctionExecution(() =>
                {
                    DisposeAsynchronousRequest(eswmId);
                    ValidateResponse(dataResponse);
                    return Mapper.Map<DataResponse, IswFileTransferStatus>(dataResponse);
                });
                actionToCallWhenComplete(result);
            };
        }


        /// <summary>
        /// Shared by cancel and completion; an empty or unknown eswmId throws ArgumentException,
        /// otherwise the wrapper is disposed before the entry is removed.
        /// </summary>
        private void DisposeAsynchronousRequest(string eswmId)
        {
            if (string.IsNullOrEmpty(eswmId) || !CachedAsynchronousRequests.ContainsKey(eswmId))
            {
                throw new ArgumentException("Invalid psDataRequestId or asynchronous data request is no cached.");
            }
            AsynchronousRequest<IProductServiceExtended, IProductServiceClient, DataResponse> asynchronousRequest =
                CachedAsynchronousRequests[eswmId];
            DisposeServiceWrapperWithCallback(asynchronousRequest.ServiceWrapper);
            CachedAsynchronousRequests.Remove(eswmId);
        }
    }
}
