/*
 * Sends parameter-programming records to the product history writer service and turns every
 * failure into a ProductHistoryProxyException. Both public methods hand their request to
 * UpdateProductSession on the wrapped service's Proxy and map failures the same way: a
 * TimeoutException becomes Timeout, a CommunicationException becomes CommunicationError, and
 * anything else is wrapped by the single-argument constructor. Close releases the wrapped service.
 */
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductHistory
{
    using System;
    using System.ServiceModel;

    using Baf.Utility;
    using Baf.Utility.ServiceContracts.Helpers;

    internal sealed class ProductHistoryProxy : IProductHistoryProxy
    {
        private readonly IService<IProductHistoryWriterService> productHistory;

        /// <summary>
        /// A null service is rejected here, so the methods below can use Proxy without checks.
        /// </summary>
        public ProductHistoryProxy(IService<IProductHistoryWriterService> productHistory)
        {
            if (productHistory == null)
            {
                throw new ArgumentNullException("productHistory");
            }

            this.productHistory = productHistory;
        }

        public void Close()
        {
            this.productHistory.Close();
        }

        public void WriteParameterChanges(AddParameterProgrammingRequest request)
        {
            try
            {
                this.productHistory.Proxy.UpdateProductSession(request);
            }
            catch (Exception ex)
            {
                if (ex is TimeoutException)
                {
                    throw new ProductHistoryProxyException(ProductHistoryProxyExceptionReason.Timeout, string.Empty, ex);
                }

                if (ex is CommunicationException)
                {
                    throw new ProductHistoryProxyException(ProductHistoryProxyExceptionReason.CommunicationError, string.Empty, ex);
                }

                throw new ProductHistoryProxyException(ex);
            }
        }

        /// <summary>
        /// Same call and failure mapping as WriteParameterChanges, but it carries a
        /// stored-parameter request.
        /// </summary>
        public void StoreReadParameters(AddStoredParameterRequest request)
        {
            try
            {
                this.productHistory.Proxy.UpdateProductSession(request);
            }
            catch (Exception ex)
            {
                if (ex is TimeoutException)
                {
                    throw new ProductHistoryProxyException(ProductHistoryProxyExceptionReason.Timeout, string.Empty, ex);
                }

                if (ex is CommunicationException)
                {
                    throw new ProductHistoryProxyException(ProductHistoryProxyExceptionReason.CommunicationError, string.Empty, ex);
                }

                throw new ProductHistoryProxyException(ex);
            }
        }

    }

}
