/*
 * Records in product history that the engine label of the current product has been printed. The
 * chassis of the current product comes from the product adapter. That chassis is used to read the
 * product's session from the session log reader. The printed flag is then set, and the whole
 * session is written back through the session log writer.
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory
{
    /// <summary>
    /// Provides the default implementation for the <see cref="IProductHistoryAdapter"/> contract.
    /// </summary>
    public class ProductHistoryAdapter : IProductHistoryAdapter
    {
        private readonly Proxies.IServiceFactory _serviceFactory;
        private readonly IProductAdapter _productAdapter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductHistoryAdapter"/> class.
        /// </summary>
        /// <param name="serviceFactory">The handler for service creation.</param>
        /// <param name="productAdapter">The <see cref="IProductAdapter"></see> used to consult product information.</param>
        public ProductHistoryAdapter(Proxies.IServiceFactory serviceFactory, IProductAdapter productAdapter)
        {
            _serviceFactory = serviceFactory;
            _productAdapter = productAdapter;
        }

        #region Implementation of IProductHistoryAdapter

        /// <summary>
        /// Logs the engine label has been printed.
        /// </summary>
        public void LogEngineLabelPrinted()
        {
            var client = _serviceFactory.GetSessionLogWriterService();
            try
            {
                // This is a read-modify-write: the session returned by the reader is sent back with
                // only IsEngineLabelPrinted changed, so all its other fields keep the values just
                // read.
                var session = GetCurrentProduct();
                session.IsEngineLabelPrinted = true;
                var request = new UpdateSessionRequest { Product = session };
                client.Proxy.UpdateProductSession(request);
            }
            finally
            {
                client.Close();
            }
        }

        #endregion

        private SeldeVan.Waf.ProductHistory.Services.Product GetCurrentProduct()
        {
            var client = _serviceFactory.GetSessionLogReaderService();
            try
            {
                var product = _productAdapter.GetProduct();
                // The common ChassisId type parses the chassis text into series and number, which the
                // history service expects as separate fields.
                var chassisId = new SeldeVan.Waf.Common.ChassisId(product.ChassisId);
                var response = client.Proxy.GetProductInfo(new GetProductInfoRequest
                    {
                        Product = new SeldeVan.Waf.ProductHistory.Services.Product
                        {
                            ProductId = new ProductId
                            {
                                ChassisId = new SeldeVan.Waf.Services.Common.ChassisId
                                {
                                    ChassisSeries = chassisId.ChassisSeries,
                                    ChassisNumber = chassisId.ChassisNumber
                                }
                            }
                        }
                    });
                return response.Product;
            }
            finally
            {
                client.Close();
            }
        }
    }
}
