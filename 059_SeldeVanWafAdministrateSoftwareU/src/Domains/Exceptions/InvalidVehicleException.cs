/*
 * Defines the exception for an invalid chassis ID or VIN in the same shape as the locked-node one:
 * default, message, inner-exception and serialization constructors all pass straight to the base.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions
{
    [Serializable]
    public class InvalidVehicleException : AdministrateSoftwareException
    {
        public InvalidVehicleException()
            : this("Chassis ID or VIN is invalid.")
        {
        }

        protected InvalidVehicleException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        public InvalidVehicleException(string message)
            : base(message)
        {
        }

        public InvalidVehicleException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected override void SetErrorProperties()
        {
            // Code and texts are fixed whatever message was given; ErrorDetails falls back to an
            // empty string when there is no inner exception.
            ErrorCode = "1001";
            ErrorDescription = "Chassis ID or VIN is invalid.";
            ErrorSuggestion = "Retype Chassis ID and/or VIN.";
            ErrorDetails = InnerException != null ? InnerException.ToString() : string.Empty;
        }
    }
}
