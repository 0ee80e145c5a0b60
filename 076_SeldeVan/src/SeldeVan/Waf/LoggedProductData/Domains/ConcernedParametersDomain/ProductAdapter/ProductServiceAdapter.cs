/*
 * Reads and writes product parameters by sending single-task DataRequests through the product
 * service proxy for the connected product, converting returned service parameters to domain
 * IParameter objects. Each method builds one request with a fresh GUID task Id, executes it
 * synchronously, checks the request-level Error and then the Error on the first task response, and
 * throws ProductAdapterException for failures it treats as fatal. ReadParameter differs by only
 * tracing a task-level error.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.ProductAdapter
{
    #region using

    using System;
    using System.Linq;
    using System.Collections.Generic;

    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;

    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.Services.Common;
    using SeldeVan.Waf.ProductService.Services.DataTasks;
    using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.Parameter;

    #endregion

    internal class ProductServiceAdapter : IProductAdapter
    {

        #region private members

        private readonly IService<IProductService> productService;
        private readonly string connectedProduct;

        #endregion

        #region constructor

        /// <summary>
        /// connectedProduct is sent as ProductId on every request, so one adapter instance targets
        /// one product.
        /// </summary>
        public ProductServiceAdapter(IService<IProductService> productService, string connectedProduct)
        {
            this.productService = productService;
            this.connectedProduct = connectedProduct;
        }

        #endregion

        /// <summary>
        /// Returns all parameters of one group with metadata and values; a null parameter list in
        /// an otherwise successful response yields an empty array rather than null.
        /// </summary>
        public IEnumerable<IParameter> ReadParametersFromGroup(string parameterGroupId)
        {
                // The request carries the configured ServiceId, medium priority and a lock timeout
                // of 3 seconds, which the TimeSpan turns into 3000 milliseconds.
                var request = new DataRequest
                {
                    ServiceId = Properties.Settings.Default.ServiceId,
                    ProductId = this.connectedProduct,
                    Priority = RequestPriorityType.Medium,
                    LockTimeout = (int)new TimeSpan(0, 0, 0, 3).TotalMilliseconds,
                    TaskList = new List<Task>()
                    {
                        new ReadProductParametersTask
                        {
                            Id = Guid.NewGuid().ToString(),
                            ParameterFilter = new GroupParameterFilter
                            {
                                Groups = new List<string>()
                                {
                                    parameterGroupId
                                }
                            },
                            RetrieveMetadata = true,
                            RetrieveValue = true,
                            OptimizeAddressParameterReading = true,
                        }
                    },
                    UseDefaultLanguage = true
                };

                var response = this.productService.Proxy.ExecuteDataRequest(request);

            if (response.Error != null)
            {
                throw new ProductAdapterException(string.Format("Failed to execute data request to read parameter group [{0}]. Error: {1}", parameterGroupId, response.Error.Description));
            }

                // Only one task was sent, so the first task response is its result; the cast
                // assumes the service answered with a ReadProductParametersResponse.
                var readResponse = (ReadProductParametersResponse)response.TaskResponseList.First();
                if (readResponse.Error != null)
                {
                    throw new ProductAdapterException(string.Format("Failed to read parameter group [{0}]. Error: {1}", parameterGroupId, readResponse.Error.Description));
                }
                if (readResponse.Parameters == null)
                {
                    return new IParameter[0];
                }

                return readResponse.Parameters.ToDomain();

        }
        
        /// <summary>
        /// Reads one parameter by code from the given node; unlike the group read, this request
        /// sets no ServiceId, priority or lock timeout.
        /// </summary>
        public IParameter ReadParameter(string parameterCode, NodeId nodeId)
        {
                var request = new DataRequest
                {
                    ProductId = this.connectedProduct,
                    TaskList = new List<Task>()
                    {
                        new ReadParametersTask
                        {
                            Id = Guid.NewGuid().ToString(),
                            NodeId = nodeId,
                            RetrieveValue = true,
                            RetrieveMetadata = true,
                            OptimizeAddressParameterReading = true,
                            ParameterFilter = new CodeParameterFilter()
                            {
                                Codes = new List<string>()
                                {
                                    parameterCode
                                }
                            }
                        }
                    },
                    UseDefaultLanguage = true
                };
                var response = this.productService.Proxy.ExecuteDataRequest(request);
                if (response.Error != null)
                {
                    throw new ProductAdapterException(string.Format("Failed to execute data request to read parameter [{0}]. Error: {1}", parameterCode, response.Error.Description));
                }

                var readResponse = (ReadParametersResponse)response.TaskResponseList.First();
                if (readResponse.Error != null)
                {
                    // A task-level error is only traced here, so execution continues to the
                    // conversion below with whatever parameters came back.
                    Tracer.TraceError(string.Format("Failed to read parameter [{0}]. Error: {1}", parameterCode, readResponse.Error.Description));
                }

                // SingleOrDefault returns null when no parameter matches and throws
                // InvalidOperationException when more than one does.
                return readResponse.Parameters.ToDomain().SingleOrDefault();
        }

        /// <summary>
        /// Writes the parameter's ValueAsXml under its Code; a request-level or task-level error
        /// throws, and success returns nothing.
        /// </summary>
        public void WriteParameter(IParameter parameter)
        {
                var request = new DataRequest
                {
                    ServiceId = Properties.Settings.Default.ServiceId,
                    ProductId = this.connectedProduct,
                    Priority = RequestPriorityType.Medium,
                    TaskList = new List<Task>()
                    {
                        new WriteProductParameterTask
                        {
                            Id = Guid.NewGuid().ToString(),
                            Code = parameter.Code,
                            ValueAsXml = parameter.ValueAsXml,
                        }
                    }
                };

                var response = this.productService.Proxy.ExecuteDataRequest(request);

                if (response.Error != null)
                {
                    throw new ProductAdapterException(string.Format("Failed to execute data request to write parameter [{0}]. Error: {1}", parameter.Code, response.Error.Description));
                }
                else
                {
                    var writeResponse = (WriteProductParameterResponse)response.TaskResponseList.First();

                    if (writeResponse.Error != null)
                    {
                        throw new ProductAdapterException(string.Format("Failed to write parameter [{0}]. Error: {1}", parameter.Code, writeResponse.Error.Description));
                    }
                }
        }

    }
    /// <summary>
    /// Raised for request and task failures reported by the product service, carrying the parameter
    /// code or group and the service's error description.
    /// </summary>
    internal class ProductAdapterException : Exception
    {
        public ProductAdapterException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Derives from ProductAdapterException, so handlers catching the base type also catch this
    /// one.
    /// </summary>
    internal class InconsisentParameterValueException : ProductAdapterException
    {
        public InconsisentParameterValueException(string message)
            : base(message)
        {
        }
    }

}
