/*
 * Describes a request to central systems made with neither a chassis id nor a VIN. It belongs to
 * the PSException family, so a catch for PSException receives it, yet it overrides the base values
 * to report code 2009.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class CSProductNotIdentifiedException : PSException
    {
        public CSProductNotIdentifiedException()
            : this("Either chassis id or VIN must be provided when fetching product data from Central Systems.")
        {
        }

        public CSProductNotIdentifiedException(string message)
            : base(message)
        {
        }

        public CSProductNotIdentifiedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected CSProductNotIdentifiedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// All four properties are replaced here, so none of the PSException values remain.
        /// ErrorDetails is empty when no inner exception was supplied.
        /// </summary>
        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2009";
            this.ErrorDescription = "Either chassis id or VIN must be provided when fetching product data from Central Systems.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
