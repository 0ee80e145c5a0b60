/*
 * Reads the identification of the product the product service currently holds in its cache.
 * GetSelectedProductIdentification sends a system request containing one
 * GetCachedProductInformationTask, checks for errors first on the whole system response and then
 * on the task response, and copies the product's chassis id and VIN into a ProductIdentification.
 * Errors at either level raise LoadProductInformationException, and the service from the factory
 * is closed in the finally block.
 */
using SeldeVan.Waf.ProductHistory.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    /// <summary>
    /// Repository to access the current cached selected product.
    /// </summary>
    internal class SelectedProductRepository : ISelectedProductRepository
    {
        // Fields
        private readonly IServiceFactory serviceFactory;
        // Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SelectedProductRepository"/> class.
        /// </summary>
        /// <param name="serviceFactory">Service factory.</param>
        public SelectedProductRepository(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }
        // Methods
        /// <summary>
        /// Gets the selected product identification.
        /// </summary>
        public ProductIdentification GetSelectedProductIdentification()
        {
            Tracer.TraceVerboseEntered();

            var service = serviceFactory.GetProductService();
            try
            {
                var proxy = service.Proxy;
                // The list holds exactly one task, so its answer is read from index 0 of
                // TaskResponseList below.
                var systemRequest = new SystemRequest { TaskList = new System.Collections.Generic.List<Task> { new GetCachedProductInformationTask() } };            
                var systemResponse = proxy.ExecuteSystemRequest(systemRequest);
                if (systemResponse.Error != null)
                {
                    throw new LoadProductInformationException(string.Format("The Product Service return an error: {0} - {1}", systemResponse.Error.ErrorCode, systemResponse.Error.Description));
                }
                // The cast expects the first task response to be a
                // GetCachedProductInformationResponse; any other type throws InvalidCastException.
                var taskResponse = (GetCachedProductInformationResponse)systemResponse.TaskResponseList[0];
                if (taskResponse.Error != null)
                {
                    throw new LoadProductInformationException(string.Format("GetCachedProductInformationResponse return an error: {0} - {1}", taskResponse.Error.ErrorCode, taskResponse.Error.Description));
                }
                var product = taskResponse.Product;
                var productIdentifierValues = product.ProductIdentifierValues;
                // With no identifier values, ChassisId becomes null but Vin becomes an empty
                // string, so the two fields default differently.
                var ret = new ProductIdentification { ChassisId = product.ProductIdentifierValues != null ? productIdentifierValues.ChassisId : null, Vin = product.ProductIdentifierValues != null ? productIdentifierValues.VIN : "" };
                Tracer.TraceVerboseLeaving();
                return ret;
            }
            finally
            {
                // Runs whether the request succeeds or one of the exceptions above is thrown.
                service.Close();
            }
        }
    }
}
