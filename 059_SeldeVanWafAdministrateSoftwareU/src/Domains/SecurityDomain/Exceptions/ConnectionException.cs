/*
 * Exception for when the system is not connected and online to VCS, with fixed error code 5000 and
 * a suggestion to connect to central systems. The constructors only pass through to the base; the
 * protected one restores state during deserialization.
 */
using System;
using System.Runtime.Serialization;

using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain.Exceptions
{
    /// <summary>
    /// The exception that is thrown when there is an error in the connection to VCS.
    /// </summary>
    [Serializable]
    public class ConnectionException : AdministrateSoftwareException
    {
        public ConnectionException()
        {
        }

        public ConnectionException(string message)
            : base(message)
        {
        }

        public ConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ConnectionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Every instance reports the same code, description and suggestion. Only ErrorDetails
        /// varies, holding the inner exception's ToString or an empty string.
        /// </summary>
        protected override void SetErrorProperties()
        {
            this.ErrorCode = "5000";
            this.ErrorDescription = "System is not connected and online to VCS.";
            this.ErrorSuggestion = "Connect to Central Systems.";
            this.ErrorDetails = this.InnerException != null ? this.InnerException.ToString() : string.Empty;
        }
    }
}
