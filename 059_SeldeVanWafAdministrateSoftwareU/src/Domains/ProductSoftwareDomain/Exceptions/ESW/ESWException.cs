/*
 * Base of the ESW (embedded software management) exceptions; Extensions.ToException builds the
 * subclass named after the ESW error code (ESWExceptions) and falls back to this class.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class ESWException : Domains.Exceptions.AdministrateSoftwareException
    {
        public ESWException()
            : this("Unexpected error while communicating with ESW Management.")
        {
        }

        public ESWException(string message)
            : base(message)
        {
        }

        public ESWException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ESWException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "4000";
            this.ErrorDescription = "Unexpected error while communicating with ESW Management.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
