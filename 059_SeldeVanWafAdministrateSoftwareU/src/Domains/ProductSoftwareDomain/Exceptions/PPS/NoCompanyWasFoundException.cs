/*
 * Reports that no company matched the requested chassis series. As a PPSException subclass it is
 * caught with that family, but it overrides every error property. It reports code 6002 instead of
 * 6000 and suggests trying another series.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PPS
{
    [Serializable]
    public class NoCompanyWasFoundException : PPSException
    {
        /// <summary>
        /// The parameterless form passes the same text that SetErrorProperties uses as the
        /// description, so Message and ErrorDescription agree.
        /// </summary>
        public NoCompanyWasFoundException()
            : this("No Company for the requested Chassis Series was found.")
        {
        }

        public NoCompanyWasFoundException(string message)
            : base(message)
        {
        }

        public NoCompanyWasFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected NoCompanyWasFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "6002";
            this.ErrorDescription = "No Company for the requested Chassis Series was found.";
            this.ErrorSuggestion = "Try other Chassis Series, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
