/*
 * ESWException subclass for an accessory kit with no compatible software, reported as code 4022.
 * Its texts come from UiTexts, and no suggestion is set.
 */
using System;
using System.Runtime.Serialization;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class NoCompatibleSoftwareFoundForAccessoryKitException : ESWException
    {
        /// <summary>
        /// The default Message reuses the general no-compatible-software header, while
        /// ErrorDescription uses the accessory-kit text, so the two can differ.
        /// </summary>
        public NoCompatibleSoftwareFoundForAccessoryKitException()
            : this(UiTexts.hdrNoCompatibleSoftwareFound)
        {
        }

        public NoCompatibleSoftwareFoundForAccessoryKitException(string message)
            : base(message)
        {
        }

        public NoCompatibleSoftwareFoundForAccessoryKitException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected NoCompatibleSoftwareFoundForAccessoryKitException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "4022";
            this.ErrorDescription = UiTexts.msgNoCompatibleSoftwareForAccessoryKit;
            // Details hold the inner exception text, or an empty string when there is none.
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
