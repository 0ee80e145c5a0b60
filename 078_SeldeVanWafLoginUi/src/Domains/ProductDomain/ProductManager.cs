/*
 * Checks the product database login by sending the product service a system request with one
 * validation task. It then reads the response back by position. The wrapper is created per call
 * and closed in the finally block, and every failure is traced and reported as false.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Login.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;


namespace SeldeVan.Waf.Login.Ui.Domains.ProductDomain
{
    sealed class ProductManager : IProductManager
    {
        private readonly IServiceFactory serviceFactory;

        public ProductManager(IServiceFactory serviceFactory)
        {
            if (serviceFactory == null)
            {
                throw new ArgumentNullException("serviceFactory");
            }

            this.serviceFactory = serviceFactory;
        }

        public bool IsDatabaseLoginValid()
        {
            Tracer.TraceVerboseEntered();
            var serviceWrapper = this.serviceFactory.GetProductService();
            try
            {
                var systemRequest = new SystemRequest
                {TaskList = new List<Task> {new ValidateApciPlusDatabaseLoginTask()}};

                var systemResponse = serviceWrapper.Proxy.ExecuteSystemRequest(systemRequest);
                // Index 0 belongs to the only task sent. An empty list, a null response, or a
                // response of another type (null after the as cast) throws, and the catch turns
                // that into false.
                var databaseLoginValidResponse = systemResponse.TaskResponseList[0] as ValidateApciPlusDatabaseLoginResponse;
                return databaseLoginValidResponse.PasswordIsValid;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return false;
            }
            finally
            {
                serviceWrapper.Close();
                Tracer.TraceVerboseLeaving();
            }
        }

    }
}
