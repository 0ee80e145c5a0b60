/*
 * Exception that carries an ESWMServiceProxyExceptionReason beside the usual message and inner
 * exception, so handlers can branch on the reason. Constructors that take no reason set it to
 * Unknown. The reason is written to serialization data and read back under the key "Reason".
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService
{
    [Serializable]
    internal class ESWMServiceProxyException : Exception
    {
        public ESWMServiceProxyException() : this(ESWMServiceProxyExceptionReason.Unknown)
        {
        }

        public ESWMServiceProxyException(ESWMServiceProxyExceptionReason reason)
        {
            Reason = reason;
        }

        public ESWMServiceProxyException(ESWMServiceProxyExceptionReason reason, string message)
            : base(message)
        {
            Reason = reason;
        }

        /// <summary>
        /// Passes an empty string rather than null, so Message is empty instead of the default
        /// exception text.
        /// </summary>
        public ESWMServiceProxyException(Exception innerException) 
            : this(string.Empty, innerException)
        {
        }

        public ESWMServiceProxyException(string message, Exception innerException)
            : this(ESWMServiceProxyExceptionReason.Unknown, message, innerException)
        {
        }

        public ESWMServiceProxyException(ESWMServiceProxyExceptionReason reason, string message, Exception innerException)
            : base(message, innerException)
        {
            Reason = reason;
        }

        /// <summary>
        /// The private setter means Reason is set only by the constructors, including the
        /// deserialization one.
        /// </summary>
        public ESWMServiceProxyExceptionReason Reason { get; private set; }

        /// <summary>
        /// Reads the same key and type that GetObjectData writes; if the key is absent, GetValue
        /// throws a SerializationException.
        /// </summary>
        public ESWMServiceProxyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Reason = (ESWMServiceProxyExceptionReason)info.GetValue("Reason", typeof(ESWMServiceProxyExceptionReason));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, then Reason is added, so message and inner exception
            // survive alongside it.
            base.GetObjectData(info, context);
            info.AddValue("Reason", Reason, typeof(ESWMServiceProxyExceptionReason));
        }
    }
}
