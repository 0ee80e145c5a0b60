/*
 * A PSException for a requested product identifier that is not available, reported as code 2003
 * with a retry suggestion.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class ProductNotAvailableException : PSException
    {
        public ProductNotAvailableException()
            : this("Product with the requested identifier is not available.")
        {
        }

        public ProductNotAvailableException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Chains the inner exception to the base. SetErrorProperties then reads it back through
        /// InnerException to fill ErrorDetails.
        /// </summary>
        public ProductNotAvailableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ProductNotAvailableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            // Replaces the PSException code 2000, so callers keyed on codes see 2003.
            this.ErrorCode = "2003";
            this.ErrorDescription = "Product with the requested identifier is not available.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
