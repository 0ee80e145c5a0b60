/*
 * ESWException subclass reported as code 4003.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class VcsConnectionException : ESWException
    {
        public VcsConnectionException()
            : this("Connection to Torronix Central Systems failed.")
        {
        }

        public VcsConnectionException(string message)
            : base(message)
        {
        }

        public VcsConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected VcsConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "4003";
            this.ErrorDescription = "Connection to Torronix Central Systems failed.";
            this.ErrorSuggestion = "Connect to Central Systems and try again.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
