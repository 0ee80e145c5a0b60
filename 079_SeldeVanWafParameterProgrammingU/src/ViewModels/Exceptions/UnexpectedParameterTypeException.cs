using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Exceptions
{
    /// <summary>
    /// This exception occurs when a parameter is of an unexpected parameter type.
    /// </summary>
    [Serializable]
    public class UnexpectedParameterTypeException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedParameterTypeException"/> class.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public UnexpectedParameterTypeException() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedParameterTypeException"/> class.
        /// </summary>
        /// <param name="innerException">Inner exception.</param>
        [ExcludeFromCodeCoverage]
        public UnexpectedParameterTypeException(Exception innerException) : base("Source is of an unexpected parameter type.", innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedParameterTypeException"/> class.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        [ExcludeFromCodeCoverage]
        public UnexpectedParameterTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
