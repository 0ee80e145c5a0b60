/*
 * Holds the caller identity that every ProductServiceProxy needs and creates proxies on demand.
 * The constructor applies the same null-or-empty checks as the proxy, so bad identity values fail
 * when the factory is built rather than at Create. Each Create builds a BasicHttpBinding from the
 * configuration name in the application settings and wraps it in a new service instance. It
 * returns a proxy that the caller owns and must Close.
 */
using System;
using wcf = SeldeVan.Baf.Utility.ServiceContracts.Helpers;


namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService
{
    using System.ServiceModel;

    using SeldeVan.Waf.ProductService.Services;

    internal sealed class ProductServiceProxyFactory : IProductServiceProxyFactory
    {
        
        private readonly string userId;
        private readonly string language;
        private readonly string clientId;
        private readonly string dealerId;
        public ProductServiceProxyFactory(string userId, string language, string clientId, string dealerId)
        {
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

            this.userId = userId;
            this.language = language;
            this.clientId = clientId;
            this.dealerId = dealerId;
        }
        public IProductServiceProxy Create()
        {
            var binding = new BasicHttpBinding(SeldeVan.Waf.ParameterProgramming.Ui.Properties.Settings.Default.ProductServiceBindingConfigurationName);
            var productService = new wcf.Service<IProductService>(binding);

            return new ProductServiceProxy(productService, userId, language, clientId, dealerId);
        }
    }
}
