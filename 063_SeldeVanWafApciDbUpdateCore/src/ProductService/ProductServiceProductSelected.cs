namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService {
    using ApciPlus;
    using Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;

    /// <summary>
    /// <see cref="IProductSelected"/> implementation based on ProductService.
    /// </summary>
    class ProductServiceProductSelected : IProductSelected {

        /// <summary>
        /// Tells whether a product is selected or not.
        /// </summary>
        /// <returns>True if a product is selected, otherwise false.</returns>
        public bool HasProductSelected() {
            bool isProductSelected = false;
            using(IProductServiceManager productServiceManager = DependencyInjection.Resolve<IProductServiceManager>()) {
                var productInfo = productServiceManager.GetCachedProductInformation();
                if (productInfo != null) {
                    isProductSelected = productInfo.IsConnected;
                }
            }

            Tracer.TraceVerbose("IsProductSelected = {0}", isProductSelected);

            return isProductSelected;
        }
    }
}
