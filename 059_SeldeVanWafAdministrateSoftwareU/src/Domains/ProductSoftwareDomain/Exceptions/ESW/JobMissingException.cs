/*
 * ESWException subclass reported as code 2003.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class JobMissingException : ESWException
    {
        public JobMissingException()
            : this("The job is not known to ESW Management.")
        {
        }

        public JobMissingException(string message)
            : base(message)
        {
        }

        public JobMissingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected JobMissingException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2003";
            this.ErrorDescription = "The job is not known to ESW Management.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
