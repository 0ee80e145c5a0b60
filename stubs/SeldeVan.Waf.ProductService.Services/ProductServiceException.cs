// Stand-in for the product service's client-side exception (SeldeVan.Waf.ProductService.Services): carries the
// service's Error. Only the constructors the callers use.
using System;

namespace SeldeVan.Waf.ProductService.Services
{
    [Serializable]
    public class ProductServiceException : Exception
    {
        public ProductServiceException(Error error)
            : this(error, error != null ? error.Description : null)
        {
        }

        public ProductServiceException(Error error, string message)
            : base(message)
        {
            Error = error;
        }

        public Error Error { get; private set; }
    }
}
