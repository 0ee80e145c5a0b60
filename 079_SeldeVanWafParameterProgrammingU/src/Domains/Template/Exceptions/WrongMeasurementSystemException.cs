/*
 * Signals a template whose measurement system differs from the current user's. It sits in the
 * TemplateValidationFailBaseException family, so it is caught with the other template checks.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Exceptions {
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class WrongMeasurementSystemException : TemplateValidationFailBaseException {
        /// <summary>
        /// A bare throw gets this fixed message, which names the failed check for the user instead
        /// of the generic text the runtime would give.
        /// </summary>
        public WrongMeasurementSystemException() : base("The template measurement system does not match the current user's.") {
        }

        public WrongMeasurementSystemException(string message) : base(message) {
        }

        public WrongMeasurementSystemException(string message, Exception innerException) : base(message, innerException) {
        }

        public WrongMeasurementSystemException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
