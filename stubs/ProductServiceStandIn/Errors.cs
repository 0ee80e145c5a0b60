// Stand-in for the product service's error answers. The codes follow what the callers test for
// (100-105: product not connected, 110: another product connected, 114: adapter not connected, 188: product not found
// in the central system).
using System;
using SeldeVan.Waf.ProductService.Services;

namespace ProductServiceStandIn
{
    public static class Errors
    {
        public const int NoConnectedProductCode = 100;
        public const int SelectedProductDifferentCode = 110;
        public const int AdapterNotConnectedCode = 114;
        public const int ProductNotAvailableCode = 120;
        public const int LockedCode = 130;
        public const int UnknownRequestCode = 140;
        public const int RequestCompletedCode = 141;
        public const int UnknownParameterCode = 150;
        public const int UnknownAdapterCode = 160;
        public const int ProductNotFoundInCentralCode = 188;
        public const int TaskFailedCode = 198;
        public const int UnsupportedCode = 199;

        public static Error NoConnectedProduct()
        {
            return new NoConnectedProduct { ErrorCode = NoConnectedProductCode, Description = "No product is connected to the adapter.", Source = "ProductService" };
        }

        public static Error AdapterNotConnected()
        {
            return new AdapterNotConnected { ErrorCode = AdapterNotConnectedCode, Description = "The adapter is not connected.", Source = "ProductService" };
        }

        public static Error SelectedProductDifferentFromConnected(string selected, string connected)
        {
            return new SelectedProductDifferentFromConnected { ErrorCode = SelectedProductDifferentCode, Description = string.Format("Product {0} was asked for, but product {1} is connected.", selected, connected), Source = "ProductService" };
        }

        public static Error ProductNotAvailable(ProductIdentifierValues wanted)
        {
            return new ProductNotAvailable { ErrorCode = ProductNotAvailableCode, Description = string.Format("No information is cached for product {0}.", Name(wanted)), Source = "ProductService" };
        }

        public static Error ProductNotFoundInCentral(ProductIdentifierValues wanted)
        {
            return new Error { ErrorCode = ProductNotFoundInCentralCode, Description = string.Format("Product {0} is not found in the central system.", Name(wanted)), Source = "ProductService" };
        }

        private static string Name(ProductIdentifierValues wanted)
        {
            return wanted == null ? "(none)" : wanted.ProductId ?? (wanted.ChassisId != null ? wanted.ChassisId.ChassisSeries + "-" + wanted.ChassisId.ChassisNumber : wanted.VIN);
        }

        public static Error UnknownRequest(string requestId)
        {
            return new Error { ErrorCode = UnknownRequestCode, Description = string.Format("Request {0} is not known.", requestId), Source = "ProductService" };
        }

        public static Error RequestCompleted(string requestId)
        {
            return new Error { ErrorCode = RequestCompletedCode, Description = string.Format("Request {0} has already completed.", requestId), Source = "ProductService" };
        }

        public static Error UnknownParameter(string code)
        {
            return new FailedToReadParameter { ErrorCode = UnknownParameterCode, Description = string.Format("The product has no parameter {0}.", code), Source = "ProductService" };
        }

        public static Error UnknownAdapter(string serialNumber, string taskName)
        {
            return new Error { ErrorCode = UnknownAdapterCode, Description = string.Format("No adapter with serial number {0} is known.", serialNumber), Source = taskName };
        }

        public static Error Unsupported(string taskName)
        {
            return new Error { ErrorCode = UnsupportedCode, Description = string.Format("The stand-in product service does not carry out {0}.", taskName), Source = "ProductService" };
        }
    }
}
