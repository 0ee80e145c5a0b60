/*
 * Thrown when the product read from central systems has nodes without a node template (a technology
 * this application does not handle); MainViewModel answers it with the wrong-technology dialog.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions
{
    [Serializable]
    public class InvalidTechnologyException : AdministrateSoftwareException
    {
        public InvalidTechnologyException()
            : this("The product has nodes of a technology this application does not handle.")
        {
        }

        protected InvalidTechnologyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public InvalidTechnologyException(string message)
            : base(message)
        {
        }

        public InvalidTechnologyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected override void SetErrorProperties()
        {
            // Code and texts are fixed whatever message was given; ErrorDetails falls back to an
            // empty string when there is no inner exception.
            ErrorCode = "1002";
            ErrorDescription = "The product has nodes of a technology this application does not handle.";
            ErrorSuggestion = "Use the application for that technology.";
            ErrorDetails = InnerException != null ? InnerException.ToString() : string.Empty;
        }
    }
}
