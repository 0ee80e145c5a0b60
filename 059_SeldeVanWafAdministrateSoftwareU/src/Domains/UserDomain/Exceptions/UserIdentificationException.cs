/*
 * Exception for a failure to identify the user, carrying fixed error code 4000, a description and
 * a login-again suggestion for display. The four constructors pass through to the base, including
 * the serialization constructor that [Serializable] relies on.
 */
using System;
using System.Runtime.Serialization;

using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain.Exceptions
{
    /// <summary>
    /// The exception that is thrown when the user cannot be identified.
    /// </summary>
    [Serializable]
    public class UserIdentificationException : AdministrateSoftwareException
    {
        public UserIdentificationException()
        {
        }

        public UserIdentificationException(string message)
            : base(message)
        {
        }

        public UserIdentificationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected UserIdentificationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Fills the shared error fields. ErrorDetails takes the inner exception's ToString, which
        /// gives its type, message and stack, or an empty string when the exception was built
        /// without one.
        /// </summary>
        protected override void SetErrorProperties()
        {
            this.ErrorCode = "4000";
            this.ErrorDescription = "Error on identifying the User.";
            this.ErrorSuggestion = "Login again.";
            this.ErrorDetails = this.InnerException != null ? this.InnerException.ToString() : string.Empty;
        }
    }
}
