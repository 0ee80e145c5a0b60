using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Exceptions
{
    /// <summary>
    /// This exception occurs when a complex parameter has duplicate captions for inner values.
    /// </summary>
    [Serializable]
    public class ComplexParameterWithDuplicateCaptionException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ComplexParameterWithDuplicateCaptionException"/> class.
        /// </summary>
        public ComplexParameterWithDuplicateCaptionException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplexParameterWithDuplicateCaptionException"/> class.
        /// </summary>
        /// <param name="code">The parameter code.</param>
        public ComplexParameterWithDuplicateCaptionException(string code)
            : this(code, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplexParameterWithDuplicateCaptionException"/> class.
        /// </summary>
        /// <param name="code">The parameter code.</param>
        /// <param name="innerException">Inner exception.</param>
        public ComplexParameterWithDuplicateCaptionException(string code, Exception innerException) : base("Parameter '" + code + "' has duplicate captions for inner values in APCI.", innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplexParameterWithDuplicateCaptionException"/> class.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        [ExcludeFromCodeCoverage]
        public ComplexParameterWithDuplicateCaptionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
