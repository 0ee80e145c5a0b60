/*
 * Reports a template that cannot be loaded because its format is invalid. Unlike its siblings, it
 * takes no custom message, so every instance carries the same text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Exceptions {
    [Serializable]
    public class InvalidTemplateFileException : Domains.Template.Exceptions.TemplateValidationFailBaseException {
        [ExcludeFromCodeCoverage]
        public InvalidTemplateFileException() : this(null) {
        }

        [ExcludeFromCodeCoverage]
        public InvalidTemplateFileException(Exception innerException) : base("Template cannot be loaded because it has an invalid format.", innerException) {
        }

        [ExcludeFromCodeCoverage]
        public InvalidTemplateFileException(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
