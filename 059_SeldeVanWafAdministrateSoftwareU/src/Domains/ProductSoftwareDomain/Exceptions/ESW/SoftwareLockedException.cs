/*
 * ESWException subclass reported as code 4005, describing required ESW that is locked and cannot
 * be downloaded. It gives no suggestion.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class SoftwareLockedException : ESWException
    {
        public SoftwareLockedException()
            : this("Kit is not applicable.")
        {
        }

        public SoftwareLockedException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Supply the underlying failure here to have its ToString placed in ErrorDetails.
        /// </summary>
        public SoftwareLockedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected SoftwareLockedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            // ErrorSuggestion is not assigned here, unlike in most sibling exceptions.
            this.ErrorCode = "4005";
            this.ErrorDescription = "The required ESW is locked and cannot be downloaded.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
