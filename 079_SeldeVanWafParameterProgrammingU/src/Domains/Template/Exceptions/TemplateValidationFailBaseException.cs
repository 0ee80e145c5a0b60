/*
 * Root of the template validation failures: WrongBusinessAreaException,
 * WrongMeasurementSystemException and InvalidTemplateFileException derive from it, so a single
 * catch of this type handles every template rejection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Exceptions {
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class TemplateValidationFailBaseException : Exception {
        public TemplateValidationFailBaseException() {
        }

        public TemplateValidationFailBaseException(string message) : base(message) {
        }

        public TemplateValidationFailBaseException(string message, Exception innerException) : base(message, innerException) {
        }

        /// <summary>
        /// The runtime calls this when it deserializes an instance, restoring the message and inner
        /// exception from info.
        /// </summary>
        public TemplateValidationFailBaseException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
