/*
 * Describes a user who is not authorised for an operation on this product type, reported as code
 * 3035 with a contact-support suggestion. It derives from UnauthorisedException, so catches for
 * that type receive it too.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class UnauthorizedProductTypeException : UnauthorisedException
    {
        public UnauthorizedProductTypeException()
            : this("The User was not authorised to perform the operation on this product type")
        {
        }

        public UnauthorizedProductTypeException(string message)
            : base(message)
        {
        }

        public UnauthorizedProductTypeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected UnauthorizedProductTypeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// This override does not call the base version, so only the values assigned here are set
        /// by this method. ErrorDetails is empty without an inner exception.
        /// </summary>
        protected override void SetErrorProperties()
        {
            this.ErrorCode = "3035";
            this.ErrorDescription = "The User was not authorised to perform the operation on this product type.";
            this.ErrorSuggestion = "Contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
