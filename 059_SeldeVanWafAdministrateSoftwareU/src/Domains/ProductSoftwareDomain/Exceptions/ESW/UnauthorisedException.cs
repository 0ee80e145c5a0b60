/*
 * ESWException subclass reported as code 3004.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class UnauthorisedException : ESWException
    {
        public UnauthorisedException()
            : this("The User was not authorised to perform the operation.")
        {
        }

        public UnauthorisedException(string message)
            : base(message)
        {
        }

        public UnauthorisedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected UnauthorisedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "3004";
            this.ErrorDescription = "The User was not authorised to perform the operation.";
            this.ErrorSuggestion = "Contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
