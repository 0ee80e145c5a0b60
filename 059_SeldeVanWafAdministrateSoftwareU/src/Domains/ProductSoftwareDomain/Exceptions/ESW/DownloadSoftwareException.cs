/*
 * ESWException subclass reported as code 3026.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class DownloadSoftwareException : ESWException
    {
        public DownloadSoftwareException()
            : this("The software download failed.")
        {
        }

        public DownloadSoftwareException(string message)
            : base(message)
        {
        }

        public DownloadSoftwareException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DownloadSoftwareException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "3026";
            this.ErrorDescription = "The software download failed.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
