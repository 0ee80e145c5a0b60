/*
 * A PSException for information that could not be read, reported as code 2006 with a retry
 * suggestion and optional inner exception details.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class FailedToReadInformationException : PSException
    {
        /// <summary>
        /// The default message is the same text that SetErrorProperties uses as the description.
        /// </summary>
        public FailedToReadInformationException()
            : this("Failed to read information.")
        {
        }

        public FailedToReadInformationException(string message)
            : base(message)
        {
        }

        public FailedToReadInformationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Protected constructor used when deserializing. The class is marked Serializable and this
        /// constructor forwards to PSException.
        /// </summary>
        protected FailedToReadInformationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2006";
            this.ErrorDescription = "Failed to read information.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
