/*
 * Signals a template whose business area differs from the current product's. Because it is a
 * TemplateValidationFailBaseException, it reaches any handler for template validation failures.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Exceptions {
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class WrongBusinessAreaException : TemplateValidationFailBaseException {
        /// <summary>
        /// With no arguments it uses fixed text instead of the runtime default, so a bare throw
        /// still says which check failed.
        /// </summary>
        public WrongBusinessAreaException() : base("The template business area does not match the current product's.") {
        }

        public WrongBusinessAreaException(string message) : base(message) {
        }

        public WrongBusinessAreaException(string message, Exception innerException) : base(message, innerException) {
        }

        public WrongBusinessAreaException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
