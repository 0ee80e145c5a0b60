/*
 * Describes a product lookup that central systems answered with no match. It is reported as code
 * 2008 with a retry suggestion, within the PSException family.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class ProductNotFoundInCSException : PSException
    {
        public ProductNotFoundInCSException()
            : this("Product not found in CentralSystem.")
        {
        }

        public ProductNotFoundInCSException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Use this overload to keep the underlying failure, whose ToString becomes ErrorDetails.
        /// The two shorter public constructors have no inner exception, so they leave ErrorDetails
        /// empty.
        /// </summary>
        public ProductNotFoundInCSException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ProductNotFoundInCSException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2008";
            this.ErrorDescription = "Product not found in CentralSystem.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
