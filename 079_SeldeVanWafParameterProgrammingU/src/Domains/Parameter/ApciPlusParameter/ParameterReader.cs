/*
 * Reads parameters from a product through a product-service proxy and turns the raw responses into
 * parameter objects using builders from the builder factory. Both public Read overloads lead into
 * one private Read. When the product can communicate, that Read disables broadcasts and either
 * makes one blocking read or polls a progressive asynchronous read; otherwise it fetches only
 * metadata. The current request id is shared state: the read helpers set and clear it, and Cancel
 * clears it to stop polling and cancel the request on the service. A password parameter read
 * beforehand is cached and later filtered out of full reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;
using ParameterException = SeldeVan.Waf.ProductService.Services.ParameterException;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter
{
    internal sealed class ParameterReader : IParameterReader
    {
        /// <summary>
        /// The same code is used both to request the password parameter and to drop it from full
        /// read results.
        /// </summary>
        private const string PasswordCodeTea2Plus = "P1AOF";
        private const Int32 Tea2ChassisSpecificParametersFilterId = 7;
        /// <summary>
        /// Pause in milliseconds between polls of a progressive read.
        /// </summary>
        private const Int32 ReadCycleTime = 2000; //2s

        private readonly IProduct product;
        private readonly IProductServiceProxyFactory productServiceProxyFactory;
        private readonly IParameterBuilderFactory parameterBuilderFactory;
        private readonly IBroadcastHandler broadcastHandler;
        
        /// Internal Id to handle to read parameter requests
        private Guid currentReadParametersRequestId = Guid.Empty;
        /// cached password
        private IParameter cachedPasswordParameter;
        /// <summary>
        /// Reset to false at the start of every private Read and set to true only by Cancel.
        /// </summary>
        public bool IsCancelled { get; private set; }

        public ParameterReader(IProduct product, IProductServiceProxyFactory productServiceProxyFactory, IParameterBuilderFactory parameterBuilderFactory, IBroadcastHandler broadcastHandler)
        {
            this.product = product;
            this.productServiceProxyFactory = productServiceProxyFactory;
            this.parameterBuilderFactory = parameterBuilderFactory;
            this.broadcastHandler = broadcastHandler;
            IsCancelled = false;
        }

        public IEnumerable<IParameter> Read(Boolean userRequiresPassword)
        {
            Tracer.TraceVerboseEntered();

            // The password read is a separate code-filtered read done before the full read; its
            // failures are swallowed, so the full read still runs.
            if (userRequiresPassword)
            {
                ReadPasswordParameter();
            }
            // Guide level with progressive readout: results come from polling an asynchronous read
            // rather than from one blocking call.
            var filter = new LevelParameterFilter { Level = ParameterLevelType.Guide };
            Tracer.TraceBusinessTask("Reading parameters - All");
            var result = Read(filter, true);

            Tracer.TraceVerboseLeaving();
            // Filters against the cached password, which may come from an earlier call, so once
            // cached, the password parameter is removed even when this call did not ask for it.
            return RemovePasswordParameterIfNeeded(result, GetPasswordParameter());
        }
        public IEnumerable<IParameter> Read(IEnumerable<string> parameterCodes)
        {
            Tracer.TraceVerboseEntered();
            // Materialised once so the filter and the trace message see the same codes, even if
            // the caller passes a lazy sequence.
            var codes = parameterCodes.ToList();
            var filter = new CodeParameterFilter { Codes = codes };
            Tracer.TraceBusinessTask("Reading parameters - {0}", string.Join(",", codes));
            var result = Read(filter);

            Tracer.TraceVerboseLeaving();
            return result;
        }
        
        private IEnumerable<IParameter> Read(ParameterFilter filter, Boolean progressive = false)
        {
            // One proxy per read is passed to every helper below, so all calls of this read go
            // through it.
            var proxy = this.productServiceProxyFactory.Create();

            var disabledBroadcast = false;
            // Cleared here so a cancel from a previous read does not carry over into this one.
            IsCancelled = false;

            try
            {
                // Fetched before the branch because every builder path below needs these codes.
                var codes = GetTea2ChassisSpecificParameters(proxy);
                IEnumerable<IInternalParameter> parameters;

                if (this.product.IsReadyToCommunicate)
                {
                    // Broadcasts are disabled only when the product can communicate; the returned
                    // flag is kept for the finally block.
                    disabledBroadcast = this.broadcastHandler.Disable(product);

                    if (progressive)
                    {
                        // ToList forces the lazy progressive iterator to run to completion here,
                        // inside the try. Polling therefore finishes while broadcasts are still
                        // disabled, and proxy errors raised during polling reach the catch below.
                        parameters = this.PerformProgressiveReadout(proxy, filter, codes).ToList();
                    }
                    else
                    {
                        var result = this.ReadProductParameters(proxy, filter);

                        var readParametersBuilder = this.parameterBuilderFactory.Create(result.Parameters, result.ParameterExceptions, result.ParameterContext, this.product, codes);

                        Tracer.TraceInternalRequestStart(InternalDependency.Mapping, "Parameter Mapping");
                        parameters = readParametersBuilder.Build();
                        Tracer.TraceInternalRequestEnd(InternalDependency.Mapping, "Parameter Mapping");
                    }
                }
                else
                {
                    // Metadata-only path: the builder gets an empty list of service parameter
                    // exceptions, since no values were read.
                    var metadata = this.GetProductParametersMetadata(proxy, filter);
                    parameters = this.parameterBuilderFactory.Create(metadata.Parameters, new List<ParameterException>(), metadata.ParameterContext, this.product, codes).Build();
                }
                return parameters;
            }
            catch (ProductServiceProxyException exception)
            {
                // HandleException throws a specific exception for known reasons; for any other
                // reason it returns, and the generic ParameterServiceException below is thrown
                // instead.
                this.HandleException(exception);
                throw new ParameterServiceException("Unexpected error", exception);
            }
            finally
            {
                // Runs on success and failure alike; Enable is called only when disabledBroadcast
                // is false (including when Disable was never called) and the product reports ready
                // at this point.
                if (!disabledBroadcast && this.product.IsReadyToCommunicate)
                {
                    this.broadcastHandler.Enable();
                }
            }
        }
        #region ReadPasswordParameter

        internal void HandleException(ProductServiceProxyException error)
        {
            // Several reasons share one exception type, e.g. both ProductNotAvailable and
            // SelectedProductNotConnected become NoProductConnectedException.
            switch (error.Reason)
            {
                case ProductServiceProxyExceptionReason.NoConnectedProduct:
                    throw new NoProductConnectedException("Product not connected", error);
                case ProductServiceProxyExceptionReason.NoProductSelected:
                case ProductServiceProxyExceptionReason.ConnectedProductNotResponding:
                case ProductServiceProxyExceptionReason.SelectedProductNotAvailable:
                    throw new NoProductSelectedException("Product not selected", error);
                case ProductServiceProxyExceptionReason.ProductNotAvailable:
                case ProductServiceProxyExceptionReason.SelectedProductNotConnected:
                    throw new NoProductConnectedException("Product not connected", error);
                case ProductServiceProxyExceptionReason.FailedToReadParameter:
                    throw new FailedToReadParametersException("Failed to read parameters", error);
                case ProductServiceProxyExceptionReason.FailedToCreateParameterFilter:
                    throw new FailedToCreateParameterFilterException("Failed to create filter for parameter reading", error);
                case ProductServiceProxyExceptionReason.ParameterNotFoundInProduct:
                    throw new ParameterNotFoundInProductException("Parameter not found in database or the connected product", error);
                case ProductServiceProxyExceptionReason.SelectedProductDifferentFromConnected:
                    throw new DivergentProductException("Connected product is different from the selected one", error);
                case ProductServiceProxyExceptionReason.AdapterNotAvailable:
                    throw new AdapterNotAvailableException("Adapter is not available", error);
                case ProductServiceProxyExceptionReason.AdapterNotConnected:
                    throw new AdapterNotConnectedException("Adapter is not connected", error);
                case ProductServiceProxyExceptionReason.FailedToGetNodeList:
                    throw new FailedToGetNodeListException("Unexpected error thrown while trying to get the nodelist", error);
                case ProductServiceProxyExceptionReason.NodeNotAvailable:
                    throw new NodeNotAvailableException("The node is not available", error);
            }
        }

        internal IEnumerable<IParameter> RemovePasswordParameterIfNeeded(IEnumerable<IParameter> source, IParameter passwordParameter)
        {
            // Without a cached password nothing is removed; otherwise every parameter with the
            // password code is dropped, lazily through Where.
            if (passwordParameter == null)
            {
                return source;
            }
            return source.Where(p => p.Code != PasswordCodeTea2Plus);
        }
        #endregion

        public void Cancel()
        {
            if (this.HasReadRequest())
            {
                // The id is copied before clearing so the service is told which request to cancel,
                // while the cleared field makes HasReadRequest false and ends the polling loop.
                var requestId = this.currentReadParametersRequestId;
                this.currentReadParametersRequestId = Guid.Empty;
                // Uses a new proxy from the factory, not the one the read is running on.
                this.productServiceProxyFactory.Create().CancelRequest(requestId);
                this.IsCancelled = true;
            }
        }

        /// <summary>
        /// verify if there is a read request in progress
        /// </summary>
        /// <returns></returns>
        private Boolean HasReadRequest()
        {
            return this.currentReadParametersRequestId != Guid.Empty;
        }
        public IParameter GetPasswordParameter()
        {
            return this.cachedPasswordParameter;
        }

        #region ReadParametersData
        private IEnumerable<String> GetTea2ChassisSpecificParameters(IProductServiceProxy proxy)
        {
            // Tea2Plus products get no chassis-specific codes; other architectures ask the service
            // for the codes of the filter with this id.
            if (this.product.ElectricalArchitecture == ProductElectricalArchitecture.Tea2Plus)
            {
                return new List<String>();
            }

            return proxy.GetParametersByTea2FilterId(Tea2ChassisSpecificParametersFilterId);
        }

        internal ReadProductParametersResponse ReadProductParameters(IProductServiceProxy proxy, ParameterFilter filter)
        {
            Tracer.TraceVerboseEntered();

            var readRequest = new ReadProductParametersTask
            {
                ParameterFilter = filter,
                RetrieveMetadata = true,
                RetrieveValue = true,
                RetrieveContext = true,
                IgnoreGuiVisible = true
            };

            // A new id per call lets Cancel target this request while the blocking call runs; the
            // finally clears it even if the read throws.
            this.currentReadParametersRequestId = Guid.NewGuid();
            try
            {
                return proxy.ReadParameters(this.currentReadParametersRequestId, readRequest);
            }
            finally
            {
                this.currentReadParametersRequestId = Guid.Empty;
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Iterator method: the asynchronous read starts only when enumeration begins, and the id
        /// is cleared after the loop only if enumeration runs to the end.
        /// </summary>
        internal IEnumerable<IInternalParameter> PerformProgressiveReadout(IProductServiceProxy proxy, ParameterFilter filter, IEnumerable<String> tea2ChassisSpecificParameterCodes)
        {
            Tracer.TraceVerboseEntered();

            var readRequest = new ReadProductParametersTask
            {
                ParameterFilter = filter,
                RetrieveMetadata = true,
                RetrieveValue = true,
                RetrieveContext = true,
                IgnoreGuiVisible = true,
                ReportMode = ReadProductParametersReportMode.Progressive
            };

            this.currentReadParametersRequestId = Guid.NewGuid();
            // Starts the read without waiting; results are pulled below through GetResult under
            // the same id.
            proxy.ReadParametersAsync(this.currentReadParametersRequestId, readRequest);
            var result = ExecutionState.Executing;
            // Loops until the service reports Ended or Cancel clears the id. Each pass yields only
            // that poll's parameters and then sleeps, so even after Ended the caller waits one
            // more 2000 ms cycle before the loop exits.
            while (result != ExecutionState.Ended && this.HasReadRequest())
            {
                var response = GetLastReadParameters(proxy, this.currentReadParametersRequestId, tea2ChassisSpecificParameterCodes);
                foreach (var parameter in response.LastReadParameters)
                {
                    yield return parameter;
                }
                result = response.State;
                Thread.Sleep(ReadCycleTime);
            }

            this.currentReadParametersRequestId = Guid.Empty;
            Tracer.TraceVerboseLeaving();
        }

        internal GetLastReadParameterResponse GetLastReadParameters(IProductServiceProxy proxy, Guid requestId, IEnumerable<String> tea2ChassisSpecificParameterCodes)
        {
            Tracer.TraceVerboseEntered();

            var taskResponse = new GetLastReadParameterResponse();
            // Format "N" gives the id as 32 hex digits without hyphens.
            var getResultTask = new GetResultTask { RequestId = requestId.ToString("N") };
            try
            {
                var response = proxy.GetResult(getResultTask);

                taskResponse.State = response.CurrentState;
                // The first entry of the task response list is taken as this poll's read response.
                var data = (ReadProductParametersResponse)response.DataResponse.TaskResponseList[0];

                var parameterBuilder = this.parameterBuilderFactory.Create(data.Parameters, data.ParameterExceptions, data.ParameterContext, this.product, tea2ChassisSpecificParameterCodes);
                // ToList builds this poll's parameters now rather than storing a lazy sequence in
                // the response.
                taskResponse.LastReadParameters = parameterBuilder.Build().ToList();

                return taskResponse;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
        
        private GetProductParametersMetadataResponse GetProductParametersMetadata(IProductServiceProxy proxy, ParameterFilter filter)
        {
            Tracer.TraceVerboseEntered();

            // Requests metadata only, without values or context, for products that cannot
            // communicate.
            var metaDataReadTask = new GetProductParametersMetadataTask
            {
                ParameterFilter = filter,
                RetrieveMetadata = true
            };

            var response = proxy.ReadParametersMetadata(metaDataReadTask);
            Tracer.TraceVerboseLeaving();
            return response;
        }


        #endregion
        /// <summary>
        ///  Read the password parameter from the connected product, 
        ///  if fails the password parameter will be null
        ///  </summary>
        internal void ReadPasswordParameter()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // Goes through the public code-based Read, so it uses the full private read path,
                // including broadcast handling and exception mapping.
                var parameters = this.Read(new List<string> { PasswordCodeTea2Plus });
                var mappedPasswordParameter = parameters.FirstOrDefault(p => p.Code == PasswordCodeTea2Plus);

                // Caches only a parameter whose value is a non-empty IPasswordValue; otherwise any
                // previously cached password stays unchanged.
                if (mappedPasswordParameter != null && mappedPasswordParameter.Value.HasValue)
                {
                    var passwordValue = mappedPasswordParameter.Value as IPasswordValue;

                    if (passwordValue != null && !String.IsNullOrEmpty(passwordValue.Value))
                    {
                        this.cachedPasswordParameter = mappedPasswordParameter;
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceInformation("Couldn't retrieve password parameter.");
                Tracer.TraceWarning(ex);
            }
            Tracer.TraceVerboseLeaving();
        }
    }
}
