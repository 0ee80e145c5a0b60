/*
 * Generic error for failures talking to the service named in its messages, and the base of
 * NoCompanyWasFoundException. It reports code 6000, suggests retrying and copies any inner
 * exception text into ErrorDetails.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PPS
{
    [Serializable]
    public class PPSException : Domains.Exceptions.AdministrateSoftwareException
    {
        public PPSException()
            : this("Unexpected error while communicating with Product Profile Service.")
        {
        }

        public PPSException(string message)
            : base(message)
        {
        }

        public PPSException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Protected constructor for deserializing the Serializable type. Derived types chain to it
        /// from their own serialization constructors.
        /// </summary>
        protected PPSException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "6000";
            this.ErrorDescription = "Unexpected error while communicating with Product Profile Service.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
