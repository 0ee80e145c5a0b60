/*
 * Creates product history services that all share the proxy factory supplied at construction.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory
{
    using System;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductHistory;

    internal class ProductHistoryServiceFactory : IProductHistoryServiceFactory
    {
        private readonly IProductHistoryProxyFactory productHistoryProxyFactory;

        public ProductHistoryServiceFactory(IProductHistoryProxyFactory productHistoryProxyFactory)
        {
            // A null factory is rejected here, so the services it creates never receive a null
            // factory.
            if (productHistoryProxyFactory == null)
            {
                throw new ArgumentNullException("productHistoryProxyFactory");
            }

            this.productHistoryProxyFactory = productHistoryProxyFactory;
        }

        /// <summary>
        /// Each call returns a new service instance.
        /// </summary>
        public IProductHistoryService Create()
        {
            return new ProductHistoryService(this.productHistoryProxyFactory);
        }
    }
}
