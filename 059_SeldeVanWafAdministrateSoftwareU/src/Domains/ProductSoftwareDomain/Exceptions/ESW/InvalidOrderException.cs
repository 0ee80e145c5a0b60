/*
 * ESWException subclass reported as code 3022.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class InvalidOrderException : ESWException
    {
        public InvalidOrderException()
            : this("The order does not hold a valid selection of control units.")
        {
        }

        public InvalidOrderException(string message)
            : base(message)
        {
        }

        public InvalidOrderException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected InvalidOrderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "3022";
            this.ErrorDescription = "The order does not hold a valid selection of control units.";
            this.ErrorSuggestion = "Select control units or select all.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
