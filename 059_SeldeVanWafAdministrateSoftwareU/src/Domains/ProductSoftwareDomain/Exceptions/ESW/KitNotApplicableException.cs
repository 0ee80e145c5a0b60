/*
 * ESWException subclass reported as code 2015.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class KitNotApplicableException : ESWException
    {
        public KitNotApplicableException()
            : this("The specified kit is not applicable to this product.")
        {
        }

        public KitNotApplicableException(string message)
            : base(message)
        {
        }

        public KitNotApplicableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected KitNotApplicableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2015";
            this.ErrorDescription = "The specified kit is not applicable to this product.";
            this.ErrorSuggestion = "Use a different kit number.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
