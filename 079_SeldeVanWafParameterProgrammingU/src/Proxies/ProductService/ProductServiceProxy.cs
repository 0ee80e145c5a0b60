/*
 * Client side of the product service. Each public method wraps one or more tasks in a DataRequest
 * or SystemRequest stamped with the user, language, client and dealer given at construction, and
 * sends it through the wrapped service's Proxy. The reply is validated in two stages. Execute
 * first runs CheckResponse on the whole response. CheckTaskResponse or CheckTaskResponses then
 * takes the task response at each task's position, throws for its error unless the code is
 * ignored, and casts it to the expected type. Service errors become ProductServiceProxyException
 * chains through GetException, and no transport exception is caught here.
 */
using ProductServices = SeldeVan.Waf.ProductService.Services;
using TWaf = SeldeVan.Waf;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Baf.Utility;
    using Baf.Utility.ServiceContracts.Helpers;
    using Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductService.Services;
    using Services.Common;
    using SeldeVan.Waf.ProductService.Services.DataTasks;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;

    internal sealed partial class ProductServiceProxy : IProductServiceProxy
    {
        /// <summary>
        /// Written into the ServiceId of every request that GetDataRequest and GetSystemRequest
        /// build.
        /// </summary>
        private const string ServiceId = "ParameterProgramming";
        private readonly IService<ProductServices.IProductService> productService;
        private readonly string userId;
        private readonly string language;
        private readonly string clientId;
        private readonly string dealerId;

        /// <summary>
        /// All four identity strings are required and are later copied into every request; an empty
        /// string is rejected with ArgumentNullException just like null.
        /// </summary>
        public ProductServiceProxy(IService<ProductServices.IProductService> productService, string userId, string language, string clientId, string dealerId)
        {
            if (productService == null)
            {
                throw new ArgumentNullException("productService");
            }

            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            if (string.IsNullOrEmpty(language))
            {
                throw new ArgumentNullException("language");
            }

            if (string.IsNullOrEmpty(clientId))
            {
                throw new ArgumentNullException("clientId");
            }

            if (string.IsNullOrEmpty(dealerId))
            {
                throw new ArgumentNullException("dealerId");
            }

            this.productService = productService;
            this.userId = userId;
            this.language = language;
            this.clientId = clientId;
            this.dealerId = dealerId;
        }

        public void Close()
        {
            this.productService.Close();
        }

        public GetCachedProductInformationResponse GetProduct(GetCachedProductInformationTask task)
        {
            return ExecuteTask<GetCachedProductInformationResponse>(task);
        }

        public GetProductIdResponse GetProductId(GetProductIdTask task)
        {
            return this.ExecuteTask<GetProductIdResponse>(task);
        }


        /// <summary>
        /// Sends all conversion tasks in one request and returns one response per task, matched by
        /// position; because the result is produced lazily, task errors and missing responses are
        /// thrown only when the caller enumerates it.
        /// </summary>
        public IEnumerable<ConvertUnitResponse> ConvertUnit(IEnumerable<ConvertUnitTask> tasks)
        {
            return this.ExecuteTasks<ConvertUnitResponse>(tasks);
        }

        public ConvertUnitResponse ConvertUnit(ConvertUnitTask tasks)
        {
            return this.ExecuteTask<ConvertUnitResponse>(tasks);
        }

        public GetResultResponse GetResult(GetResultTask task)
        {
            return this.ExecuteTask<GetResultResponse>(task);
        }


        /// <summary>
        /// Enabling selects the ParameterProgramming broadcast type and disabling selects None; the
        /// typed response is discarded, so the call only surfaces errors.
        /// </summary>
        public void SetBroadcastState(bool enable)
        {
            var setBroadcastState = new SetBroadcastStateTask
            {
                BroadcastType = enable ? TWaf.ProductService.Services.BroadcastType.ParameterProgramming : TWaf.ProductService.Services.BroadcastType.None
            };

            ExecuteTask<SetBroadcastStateResponse>(setBroadcastState);
        }

        /// <summary>
        /// Using the caller's requestId as the request Id lets CancelRequest later target this same
        /// request.
        /// </summary>
        public ReadProductParametersResponse ReadParameters(Guid requestId, ReadProductParametersTask task)
        {
            return this.ExecuteTask<ReadProductParametersResponse>(task, requestId);
        }

        /// <summary>
        /// Same request as ReadParameters but with NonBlockingExecution set, and the reply is typed
        /// only as the base TaskResponse.
        /// </summary>
        public TaskResponse ReadParametersAsync(Guid requestId, ReadProductParametersTask task)
        {
            return this.ExecuteNonBlockingTask<TaskResponse>(task, requestId);
        }

        public GetProductParametersMetadataResponse ReadParametersMetadata(GetProductParametersMetadataTask task)
        {
            return this.ExecuteTask<GetProductParametersMetadataResponse>(task);
        }

        /// <summary>
        /// Reads the custom-level parameters of one node with both values and metadata, using fresh
        /// Guids for the task Id and for the request Id.
        /// </summary>
        public IEnumerable<Parameter> ReadNodeParameters(NodeId nodeId)
        {
            // Create read request task
            var readTask = new ReadParametersTask
            {
                Id = Guid.NewGuid().ToString(),
                NodeId = nodeId,
                RetrieveMetadata = true,
                RetrieveValue = true,
                ParameterFilter = new LevelParameterFilter { Level = ParameterLevelType.Custom }
            };

            var taskList = new List<Task> { readTask };
            var readRequest = GetDataRequest(Guid.NewGuid());
            readRequest.TaskList.AddRange(taskList);

            // Execute
            var response = CheckTaskResponse<ReadParametersResponse>(Execute(readRequest), 0, new[] { 107 });
            return response.Parameters;
        }

        /// <summary>
        ///     Reads a list of parameters from the product.
        /// </summary>
        /// <param name="parameterCodes">The list of parameter codes to read.</param>
        /// <returns>The values of the parameters.</returns>
        public IEnumerable<Parameter> ReadParameters(IEnumerable<string> parameterCodes)
        {
            // ToList materializes parameterCodes, so a null argument fails before anything is
            // sent.
            var readTask = new ReadProductParametersTask
            {
                Id = Guid.NewGuid().ToString(),
                RetrieveMetadata = true,
                RetrieveValue = true,
                ParameterFilter = new CodeParameterFilter { Codes = parameterCodes.ToList() }
            };

            var taskList = new List<Task> { readTask };
            var readRequest = new DataRequest { TaskList = taskList };

            return CheckTaskResponse<ReadProductParametersResponse>(Execute(readRequest), 0, new[] { 107 }).Parameters;
        }

        /// <summary>
        /// Gets the parameters in a group.
        /// </summary>
        /// <param name="groupFilter">The group filter.</param>
        /// <returns>The parameter codes of the parameters that belongs to the group.</returns>
        public IEnumerable<string> GetParametersInGroup(string groupFilter)
        {
            // No metadata is requested; only the codes of the group's members are projected from
            // the response, and lazily, through Select.
            var readTask = new GetProductParametersMetadataTask
            {
                RetrieveMetadata = false,
                ParameterFilter = new GroupParameterFilter() { Groups = new List<string> { groupFilter } }
            };

            var response = this.ExecuteTask<GetProductParametersMetadataResponse>(readTask);

            return response.Parameters.Select(p => p.Code);
        }

        /// <summary>
        /// Gets the parameters in TCMS filter.
        /// </summary>
        /// <param name="filterId">The TCMS filter id.</param>
        /// <returns>The parameter codes of the parameters in the supplied TCMS filter.</returns>
        public IEnumerable<string> GetParametersByTea2FilterId(int filterId)
        {
            // Exclude and UseLevel are both false, and the task goes through
            // ReadParametersMetadata, the same single data-task path that GetParametersInGroup
            // uses.
            var readTask = new GetProductParametersMetadataTask
            {
                RetrieveMetadata = false,
                ParameterFilter = new Tea2LPDFilter() { Exclude = false, UseLevel = false, FilterId = filterId }
            };

            var response = this.ReadParametersMetadata(readTask);

            return response.Parameters.Select(p => p.Code);
        }

        public GetParameterCaptionsResponse GetParameterCaptions(IEnumerable<string> parameterCodes)
        {
            var getParameterCaptionsTask = new GetParameterCaptionsTask { CodeList = parameterCodes.ToList() };

            return ExecuteTask<GetParameterCaptionsResponse>(getParameterCaptionsTask);
        }

        /// <summary>
        ///     Writes a list of parameters to the product.
        /// </summary>
        /// <param name="task">The write parameter task.</param>
        /// <returns>The response of the write task.</returns>
        public WriteProductParametersResponse WriteParameters(WriteProductParametersTask task)
        {
            return this.ExecuteTask<WriteProductParametersResponse>(task);
        }
        
        /// <summary>
        ///     Cancels a running activity.
        /// </summary>
        public void CancelRequest(Guid requestId)
        {
            // The "N" format gives 32 hex digits without hyphens, the same form GetDataRequest
            // writes into Id, so cancelling with the Guid passed to ReadParameters or
            // ReadParametersAsync names that request.
            var cancelTask = new CancelTask { RequestId = requestId.ToString("N") };

            this.ExecuteTask<CancelResponse>(cancelTask);
        }

        /// <summary>
        /// Adds every task to one request and expects the responses in the same order. The expected
        /// count is the size of the task list, so three tasks need at least three task responses.
        /// Because CheckTaskResponses is an iterator, only CheckResponse runs before the result is
        /// enumerated.
        /// </summary>
        private IEnumerable<T> ExecuteTasks<T>(IEnumerable<DataTask> tasks)
            where T : TaskResponse
        {
            Tracer.TraceVerboseEntered();

            var request = GetDataRequest(Guid.NewGuid());
            request.TaskList.AddRange(tasks);

            var response = Execute(request);

            Tracer.TraceVerboseLeaving();

            return CheckTaskResponses<T>(response, request.TaskList.Count);
        }

        private IEnumerable<T> ExecuteTasks<T>(IEnumerable<SystemTask> tasks)
            where T : TaskResponse
        {
            Tracer.TraceVerboseEntered();

            var request = this.GetSystemRequest(Guid.NewGuid());
            request.TaskList.AddRange(tasks);

            var response = this.Execute(request);

            Tracer.TraceVerboseLeaving();

            return CheckTaskResponses<T>(response, request.TaskList.Count);
        }

        private T ExecuteTask<T>(DataTask task, Guid requestId)
            where T : TaskResponse
        {
            // TraceVerboseLeaving is reached only on success; an exception from Execute or from
            // the checks skips it.
            Tracer.TraceVerboseEntered(task);

            var request = GetDataRequest(requestId);
            request.TaskList.Add(task);

            var response = Execute(request);

            Tracer.TraceVerboseLeaving();

            // A single-task request always reads its answer at index 0.
            return CheckTaskResponse<T>(response, 0);
        }

        private T ExecuteTask<T>(DataTask task)
            where T : TaskResponse
        {
            // Gives callers that never cancel a fresh request id.
            return this.ExecuteTask<T>(task, Guid.NewGuid());
        }

        private T ExecuteTask<T>(TWaf.ProductService.Services.SystemTask task)
            where T : TaskResponse
        {
            Tracer.TraceVerboseEntered(task);

            var request = GetSystemRequest(Guid.NewGuid());
            request.TaskList.Add(task);

            var response = Execute(request);

            Tracer.TraceVerboseLeaving();

            return CheckTaskResponse<T>(response, 0);
        }

        private T ExecuteNonBlockingTask<T>(DataTask task, Guid requestId)
           where T : TaskResponse
        {
            Tracer.TraceVerboseEntered(task);

            var request = this.GetDataRequest(requestId);
            // This flag is the only difference from ExecuteTask; the reply is still validated at
            // index 0.
            request.NonBlockingExecution = true;
            request.TaskList.Add(task);

            var response = this.Execute(request);

            Tracer.TraceVerboseLeaving();

            return CheckTaskResponse<T>(response, 0);
        }
        /// <summary>
        /// Each call returns a new request with an empty task list that callers fill afterwards.
        /// Its Id is the Guid in "N" form, and the four identity fields come from the constructor.
        /// </summary>
        public SystemRequest GetSystemRequest(Guid requestId)
        {
            return new SystemRequest
            {
                Id = requestId.ToString("N"),
                ServiceId = ServiceId,
                TaskList = new List<Task>(),
                Language = this.language,
                UserId = this.userId,
                ClientId = this.clientId,
                DealerId = this.dealerId,
            };
        }
        /// <summary>
        /// Same header as GetSystemRequest, but for data tasks.
        /// </summary>
        public DataRequest GetDataRequest(Guid requestId)
        {
            return new DataRequest
            {
                Id = requestId.ToString("N"),
                ServiceId = ServiceId,
                TaskList = new List<Task>(),
                Language = this.language,
                UserId = this.userId,
                ClientId = this.clientId,
                DealerId = this.dealerId,
            };
        }

        /// <summary>
        /// CheckResponse runs before any task response is read, so a null reply, a request-level
        /// error other than ErrorInTask, or an empty task list stops here.
        /// </summary>
        private DataResponse Execute(DataRequest request)
        {
            var response = this.productService.Proxy.ExecuteDataRequest(request);

            CheckResponse(response);

            return response;
        }

        private SystemResponse Execute(SystemRequest request)
        {
            var response = this.productService.Proxy.ExecuteSystemRequest(request);

            CheckResponse(response);

            return response;
        }

        private static T CheckTaskResponse<T>(ProductServices.Response response, int index) where T : TaskResponse
        {
            return CheckTaskResponse<T>(response, index, new int[0]);
        }

        /// <summary>
        /// With ignoredErrorCodes {107}, a task response whose error code is 107 is returned with
        /// its Error still set, while any other code throws the exception built by GetException.
        /// </summary>
        private static T CheckTaskResponse<T>(ProductServices.Response response, int index, int[] ignoredErrorCodes) where T : TaskResponse
        {
            // The index must lie inside the list; with two task responses, index 2 is rejected as
            // InvalidResponse.
            if (response.TaskResponseList == null || response.TaskResponseList.Count <= index)
            {
                throw new ProductServiceProxyException(ProductServiceProxyExceptionReason.InvalidResponse);
            }

            var taskResponse = response.TaskResponseList[index];
            if (taskResponse != null && taskResponse.Error != null && !ignoredErrorCodes.Contains(taskResponse.Error.ErrorCode))
            {
                throw GetException(taskResponse.Error);
            }

            // Both a null entry and a response of another type end here as InvalidResponse.
            var typedResponse = taskResponse as T;
            if (typedResponse == null)
            {
                throw new ProductServiceProxyException(ProductServiceProxyExceptionReason.InvalidResponse);
            }

            return typedResponse;
        }

        private static IEnumerable<T> CheckTaskResponses<T>(ProductServices.Response response, int expectedCount, int[] ignoredErrorCodes) where T : TaskResponse
        {
            // Runs only once the caller starts enumerating, not when the method is called.
            if (response.TaskResponseList == null)
            {
                throw new ProductServiceProxyException(ProductServiceProxyExceptionReason.InvalidResponse);
            }

            for (var index = 0; index < expectedCount; index++)
            {
                yield return CheckTaskResponse<T>(response, index, ignoredErrorCodes);
            }
        }

        private static IEnumerable<T> CheckTaskResponses<T>(ProductServices.Response response, int expectedCount) where T : TaskResponse
        {
            return CheckTaskResponses<T>(response, expectedCount, new int[0]);
        }

        internal static void CheckResponse(ProductServices.Response response)
        {
            Tracer.TraceVerboseEntered();

            if (response == null)
            {
                throw new ProductServiceProxyException(ProductServiceProxyExceptionReason.InvalidResponse);
            }

            // An error whose reason is ErrorInTask is not thrown here, so the per-task checks
            // report the failing task's own error.
            if (response.Error != null)
            {
                var exception = GetException(response.Error);

                if (exception.Reason != ProductServiceProxyExceptionReason.ErrorInTask)
                {
                    throw exception;
                }
            }

            // Even an error-free response must carry at least one task response.
            if (response.TaskResponseList == null || !response.TaskResponseList.Any())
            {
                throw new ProductServiceProxyException(ProductServiceProxyExceptionReason.InvalidResponse);
            }

            Tracer.TraceVerboseLeaving();
        }

        private static ProductServiceProxyException GetException(ProductServices.Error e)
        {
            // The code is cast directly, with no Unknown fallback as in the ESWM proxy, so a code
            // with no named member still becomes a reason holding that number.
            var reason = (ProductServiceProxyExceptionReason)e.ErrorCode;

            // Inner errors are converted recursively, so the exception chain has the same depth as
            // the error chain.
            if (e.InnerError != null)
            {
                return new ProductServiceProxyException(reason, e.Description, GetException(e.InnerError));
            }

            return new ProductServiceProxyException(reason, e.Description);
        }
    }
}
