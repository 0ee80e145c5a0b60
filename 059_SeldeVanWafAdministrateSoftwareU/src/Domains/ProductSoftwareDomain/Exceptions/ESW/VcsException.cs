/*
 * ESWException subclass reported as code 3034, describing a product whose configuration in central
 * systems needs updating. It comes with a contact-support suggestion.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class VcsException : ESWException
    {
        public VcsException()
            : this("Connection required to Torronix Central Systems.")
        {
        }

        public VcsException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Passing the underlying failure here fills ErrorDetails with its ToString.
        /// </summary>
        public VcsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected VcsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            // This override does not call the ESWException version, so these four values are the
            // ones this method sets.
            this.ErrorCode = "3034";
            this.ErrorDescription = "The configuration of your product in central systems needs to be updated.";
            this.ErrorSuggestion = "Contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
