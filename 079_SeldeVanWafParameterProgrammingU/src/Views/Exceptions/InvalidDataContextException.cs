/*
 * Exception for a view whose data context is null or not of the expected type, with that type's
 * full name in the message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Exceptions
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class InvalidDataContextException : Exception
    {
        public InvalidDataContextException(Type expected)
            : this(expected, null)
        {
        }

        /// <summary>
        /// expected must not be null, because its FullName is read while the message is built.
        /// </summary>
        public InvalidDataContextException(Type expected, Exception innerException)
            : base($"Data context is null or invalid, expected type is '{expected.FullName}'.", innerException) { }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute.
        /// </summary>
        public InvalidDataContextException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
