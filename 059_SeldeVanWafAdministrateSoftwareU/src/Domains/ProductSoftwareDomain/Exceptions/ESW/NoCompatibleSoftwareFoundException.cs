/*
 * ESWException subclass for when no compatible software is found, reported as code 4016. Its
 * default message and description both come from the UiTexts resource class rather than literals,
 * and it sets no suggestion.
 */
using System;
using System.Runtime.Serialization;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class NoCompatibleSoftwareFoundException : ESWException
    {
        public NoCompatibleSoftwareFoundException()
            : this(UiTexts.hdrNoCompatibleSoftwareFound)
        {
        }

        public NoCompatibleSoftwareFoundException(string message)
            : base(message)
        {
        }

        public NoCompatibleSoftwareFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected NoCompatibleSoftwareFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            // ErrorSuggestion is not assigned here, so it keeps whatever value it already had when
            // this runs.
            this.ErrorCode = "4016";
            this.ErrorDescription = UiTexts.hdrNoCompatibleSoftwareFound;
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
