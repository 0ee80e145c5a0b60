/*
 * ESWException subclass reported as code 2017.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class KitIsAlreadyAppliedException : ESWException
    {
        public KitIsAlreadyAppliedException()
            : this("The specified kit is already applied to this product.")
        {
        }

        public KitIsAlreadyAppliedException(string message)
            : base(message)
        {
        }

        public KitIsAlreadyAppliedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected KitIsAlreadyAppliedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2017";
            this.ErrorDescription = "The specified kit is already applied to this product.";
            this.ErrorSuggestion = "Use a different kit number.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
