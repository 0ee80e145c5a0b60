/*
 * Reports a template whose integrity hash fails to match; both public constructors route to the
 * base validation-failure type with one fixed message.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Exceptions {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Exceptions;

    [Serializable]
    public class InvalidTemplateHashException : TemplateValidationFailBaseException {
        [ExcludeFromCodeCoverage]
        public InvalidTemplateHashException() : this(null) { }

        [ExcludeFromCodeCoverage]
        public InvalidTemplateHashException(Exception innerException) : base("Template cannot be loaded because it contains an invalid hash.", innerException) { }

        [ExcludeFromCodeCoverage]
        public InvalidTemplateHashException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
