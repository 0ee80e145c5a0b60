using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Exceptions
{
    /// <summary>
    /// This exception occurs when a complex parameter has an unexpected relation type.
    /// </summary>
    [Serializable]
    public class UnexpectedRelationTypeException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedRelationTypeException"/> class.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public UnexpectedRelationTypeException() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedRelationTypeException"/> class.
        /// </summary>
        /// <param name="innerException">Inner exception.</param>
        [ExcludeFromCodeCoverage]
        public UnexpectedRelationTypeException(Exception innerException) : base("Source is of an unexpected relation type.", innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnexpectedRelationTypeException"/> class.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Streaming context.</param>
        [ExcludeFromCodeCoverage]
        public UnexpectedRelationTypeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
