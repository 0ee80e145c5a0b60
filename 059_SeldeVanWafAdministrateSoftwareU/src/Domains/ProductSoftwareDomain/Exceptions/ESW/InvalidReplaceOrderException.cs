/*
 * ESWException subclass reported as code 3029.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class InvalidReplaceOrderException : ESWException
    {
        public InvalidReplaceOrderException()
            : this("The hardware number is not enough to create an unambiguous replace order.")
        {
        }

        public InvalidReplaceOrderException(string message)
            : base(message)
        {
        }

        public InvalidReplaceOrderException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected InvalidReplaceOrderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "3029";
            this.ErrorDescription = "The hardware number is not enough to create an unambiguous replace order.";
            this.ErrorSuggestion = "Enter complete hardware number.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
