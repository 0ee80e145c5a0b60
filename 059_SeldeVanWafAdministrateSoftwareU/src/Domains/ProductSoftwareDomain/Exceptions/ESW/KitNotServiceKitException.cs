/*
 * ESWException subclass for a kit that is not a service kit. It is reported as code 4024 with the
 * suggestion to use another kit number.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW
{
    [Serializable]
    public class KitNotServiceKitException : ESWException
    {
        public KitNotServiceKitException()
            : this("You are not authorised to run accessory kits.")
        {
        }

        public KitNotServiceKitException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Passing the underlying failure here fills ErrorDetails with its ToString. The other
        /// public constructors leave the details empty.
        /// </summary>
        public KitNotServiceKitException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected KitNotServiceKitException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            // This override does not call the ESWException version, so only these values are set
            // by this method.
            this.ErrorCode = "4024";
            this.ErrorDescription = "Specified kit is not a service kit.";
            this.ErrorSuggestion = "Use a different kit number.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
