/*
 * ESWException subclass reported as code 4008.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class DependantServiceException : ESWException
    {
        public DependantServiceException()
            : this("A service ESW Management depends on did not answer in time.")
        {
        }

        public DependantServiceException(string message)
            : base(message)
        {
        }

        public DependantServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DependantServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "4008";
            this.ErrorDescription = "A service ESW Management depends on did not answer in time.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
