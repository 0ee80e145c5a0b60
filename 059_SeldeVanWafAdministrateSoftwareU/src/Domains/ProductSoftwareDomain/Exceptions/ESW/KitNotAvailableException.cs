/*
 * ESWException subclass reported as code 2014.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class KitNotAvailableException : ESWException
    {
        public KitNotAvailableException()
            : this("The specified kit is not available.")
        {
        }

        public KitNotAvailableException(string message)
            : base(message)
        {
        }

        public KitNotAvailableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected KitNotAvailableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2014";
            this.ErrorDescription = "The specified kit is not available.";
            this.ErrorSuggestion = "Use a different kit number.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
