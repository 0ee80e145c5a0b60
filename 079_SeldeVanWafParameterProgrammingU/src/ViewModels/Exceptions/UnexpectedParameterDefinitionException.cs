using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Exceptions
{
    /// <summary>
    /// This exception occurs when a parameter is not defined as expected.
    /// </summary>
    [Serializable]
    public class UnexpectedParameterDefinitionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedParameterDefinitionException"/> class.
        /// </summary>
        /// <param name="code">The parameter code.</param>
        public UnexpectedParameterDefinitionException(string code)
            : this(code, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedParameterDefinitionException"/> class.
        /// </summary>
        /// <param name="code">The parameter code.</param>
        /// <param name="innerException">Inner exception.</param>
        public UnexpectedParameterDefinitionException(string code, Exception innerException) : base("Parameter '" + code + "' is not defined as expected.", innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedParameterDefinitionException"/> class.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        [ExcludeFromCodeCoverage]
        public UnexpectedParameterDefinitionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
