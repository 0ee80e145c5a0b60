/*
 * Defines the internal exception the product history proxy raises, with a
 * ProductHistoryProxyExceptionReason. The constructors that take an inner exception classify the
 * cause themselves: a TimeoutException yields Timeout, a CommunicationException or any type
 * derived from it yields CommunicationError, and anything else, including null, stays Unknown.
 * Callers can therefore wrap a caught service failure without choosing a reason.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.ServiceModel;
#pragma warning disable 1591

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductHistory
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [Serializable]
    class ProductHistoryProxyException : Exception
    {
        public ProductHistoryProxyException()
            : this(ProductHistoryProxyExceptionReason.Unknown)
        {
        }

        /// <summary>
        /// Uses the parameterless Exception constructor, so the message is the default text and
        /// there is no inner exception.
        /// </summary>
        public ProductHistoryProxyException(ProductHistoryProxyExceptionReason reason)
        {
            Reason = reason;
        }

        /// <summary>
        /// Wraps a cause with an empty message, so Reason comes only from the inner exception's
        /// type through the next constructor.
        /// </summary>
        public ProductHistoryProxyException(Exception innerException)
            : this(string.Empty, innerException)
        {
        }

        public ProductHistoryProxyException(string message, Exception innerException)
            : this(ProductHistoryProxyExceptionReason.Unknown, message, innerException)
        {
            // Chaining sets Unknown first and this body then overwrites it. For example, an
            // EndpointNotFoundException, which derives from CommunicationException, gives
            // CommunicationError.
            if (innerException is TimeoutException)
            {
                Reason = ProductHistoryProxyExceptionReason.Timeout;
            }
            else if (innerException is CommunicationException)
            {
                Reason = ProductHistoryProxyExceptionReason.CommunicationError;
            }
        }

        public ProductHistoryProxyException(ProductHistoryProxyExceptionReason reason, string message, Exception innerException)
            : base(message, innerException)
        {
            Reason = reason;
        }

        #region Public Properties

        /// <summary>
        /// The private setter lets the classifying constructor overwrite the value after chaining;
        /// outside code can only read it.
        /// </summary>
        public ProductHistoryProxyExceptionReason Reason { get; private set; }

        #endregion

        #region Serialization

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "CA incorrect flags.")]
        public ProductHistoryProxyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
