/*
 * Generic error for failures talking to the product service. It is the base of the 2000-series
 * exceptions beside it, each of which overrides SetErrorProperties with its own code. This one
 * reports 2000, suggests retrying and copies any inner exception text into ErrorDetails.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class PSException : Domains.Exceptions.AdministrateSoftwareException
    {
        public PSException()
            : this("Unexpected error while communicating with Product Service.")
        {
        }

        /// <summary>
        /// A custom message changes only Message. ErrorDescription stays the fixed text set below.
        /// </summary>
        public PSException(string message)
            : base(message)
        {
        }

        public PSException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected PSException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2000";
            this.ErrorDescription = "Unexpected error while communicating with Product Service.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
