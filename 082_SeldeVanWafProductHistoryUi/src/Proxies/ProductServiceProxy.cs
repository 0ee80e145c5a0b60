/*
 * Sends a batch of tasks to the product service in one system request and returns only the
 * responses of the expected type. Any failure during the call is traced and swallowed, so callers
 * get an empty list rather than an exception, and the channel is closed in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using System.Threading.Tasks;

namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    internal class ProductServiceProxy : IProductServiceProxy
    {
        private readonly IServiceFactory _serviceFactory;

        public ProductServiceProxy(IServiceFactory serviceFactory)
        {
            if (serviceFactory == null)
            {
                throw new ArgumentNullException("serviceFactory");
            }

            _serviceFactory = serviceFactory;
        }
        /// <summary>
        /// TTask is only used to build the request list; the result is filtered by TTaskResponse,
        /// so responses of other types are dropped.
        /// </summary>
        public List<TTaskResponse> ExecuteSystemRequest<TTask, TTaskResponse>(IEnumerable<TTask> tasks)
            where TTask : ProductService.Services.Task
            where TTaskResponse : ProductService.Services.TaskResponse
        {
            if (tasks == null)
            {
                throw new ArgumentNullException("tasks");
            }

            var taskResponses = new List<TTaskResponse>();

            var productService = this._serviceFactory.GetProductService();

            try
            {
                var request = new ProductService.Services.SystemRequest
                {
                    TaskList = new List<ProductService.Services.Task>(tasks),
                };

                var response = productService.Proxy.ExecuteSystemRequest(request);
                // A missing response list is treated as empty, and OfType skips both nulls and
                // responses of other types.
                taskResponses.AddRange((response.TaskResponseList ?? new List<ProductService.Services.TaskResponse>()).OfType<TTaskResponse>());


            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex,
                    "Failed to execute Product Service System Request with tasks of type {0} and expected task responses of type {1}.",
                    typeof(TTask), typeof(TTaskResponse));
            }
            finally
            {
                // Close runs after both success and a traced failure, and it is not inside its own
                // try block.
                productService.Close();
            }

            return taskResponses;
        }
    }
}
