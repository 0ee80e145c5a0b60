/*
 * Represents a service response whose content is invalid, reported as error 1003 with a
 * contact-support suggestion. It derives directly from AdministrateSoftwareException, so a catch
 * for PSException or PPSException does not receive it.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions
{
    [Serializable]
    public class ResponseContentException : Domains.Exceptions.AdministrateSoftwareException
    {
        public ResponseContentException()
            : this("Response from Service is invalid.")
        {
        }

        public ResponseContentException(string message)
            : base(message)
        {
        }

        public ResponseContentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ResponseContentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "1003";
            this.ErrorDescription = "Response from Service is invalid.";
            this.ErrorSuggestion = "Contact support.";
            // Details hold the wrapped exception's ToString, with its type, message and stack
            // trace, or an empty string when nothing was wrapped.
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
