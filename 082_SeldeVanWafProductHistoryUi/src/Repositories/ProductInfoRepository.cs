/*
 * Fetches a product's information from the product history reader service. GetProductInfo takes a
 * service from the injected factory, sends the chassis id and VIN in a request, and turns any
 * failed response into an ApplicationException. The service is closed in the finally block whether
 * the call returns or throws.
 */
using System;
using JetBrains.Annotations;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Baf.Utility.Tracing;
using ServiceCommon = SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    /// <summary>
    /// Repository to access the Product History Service.
    /// </summary>
    internal class ProductInfoRepository : IProductInfoRepository
    {
        // Fields
        private readonly IServiceFactory serviceFactory;
        // Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductInfoRepository"/> class.
        /// </summary>
        /// <param name="serviceFactory">Service factory.</param>
        public ProductInfoRepository(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }
        // Methods
        /// <summary>
        /// Gets the product info.
        /// </summary>
        /// <param name="productIdentification">Product identification.</param>
        public Product GetProductInfo(ProductIdentification productIdentification)
        {
            Tracer.TraceVerboseEntered(productIdentification);
            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                var proxy = service.Proxy;
                // If productIdentification is null, this dereference throws inside the try, so the
                // service is still closed.
                var request = new GetProductInfoRequest {Product = new Product {ProductId = new ServiceCommon.ProductId { ChassisId = productIdentification.ChassisId, Vin = productIdentification.Vin }}};
                var response = proxy.GetProductInfo(request);
                // Either signal counts as failure, so a response flagged successful but carrying
                // an Error still throws.
                if (!response.IsSuccess || response.Error != null)
                {
                    // A fixed fallback text is used when the service gives no Error detail.
                    var message = (response.Error == null) ? "Unspecified error getting product information." : response.Error.Description;
                    throw new ApplicationException(message);
                }
                var ret = response.Product;

                Tracer.TraceVerboseLeaving(ret);
                return ret;
            }
            finally
            {
                // Runs on both the return and the exception paths; an exception from Close here
                // would propagate to the caller.
                service.Close();
            }
        }
    }
}
