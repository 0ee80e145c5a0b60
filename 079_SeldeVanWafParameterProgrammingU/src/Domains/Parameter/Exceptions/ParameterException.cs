/*
 * Signals errors in the parameter domain. It derives from InvalidOperationException, so handlers
 * for that base type also catch it.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    [Serializable]
    [ExcludeFromCodeCoverage]
    public class ParameterException : InvalidOperationException
    {
        public ParameterException()
        {
        }
        
        public ParameterException(string message)
            : base(message)
        {
        }
        
        public ParameterException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        
        /// <summary>
        /// Serialization constructor needed by the Serializable attribute, so instances can be
        /// rebuilt across serialization boundaries.
        /// </summary>
        public ParameterException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
