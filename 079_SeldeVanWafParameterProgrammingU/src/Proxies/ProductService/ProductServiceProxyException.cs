/*
 * Defines the exception the product service proxy raises, tagged with a
 * ProductServiceProxyExceptionReason. Constructors without a reason chain to the matching
 * reason-taking constructor with Unknown, so each one fixes
 * Reason once at construction. The private setter keeps it read-only for callers. The
 * serialization constructor lets the exception be rebuilt after crossing a serialization boundary.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class ProductServiceProxyException : Exception
    {
        public ProductServiceProxyException()
            : this(ProductServiceProxyExceptionReason.Unknown)
        {
        }

        public ProductServiceProxyException(string message)
            : this(ProductServiceProxyExceptionReason.Unknown, message)
        {
        }

        public ProductServiceProxyException(string message, Exception innerException)
            : this(ProductServiceProxyExceptionReason.Unknown, message, innerException)
        {
        }

        /// <summary>
        /// Uses the parameterless Exception constructor, so the message is the default Exception
        /// text and there is no inner exception.
        /// </summary>
        public ProductServiceProxyException(ProductServiceProxyExceptionReason reason)
        {
            Reason = reason;
        }

        public ProductServiceProxyException(ProductServiceProxyExceptionReason reason, string message)
            : base(message)
        {
            Reason = reason;
        }

        public ProductServiceProxyException(ProductServiceProxyExceptionReason reason, string message, Exception innerException)
            : base(message, innerException)
        {
            Reason = reason;
        }

        #region Public Properties

        /// <summary>
        /// Set only in the constructors; callers can read it but never change it.
        /// </summary>
        public ProductServiceProxyExceptionReason Reason { get; private set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Passes info and context to the Exception constructor, which restores the base exception
        /// state when the exception is deserialized, and reads back the Reason that GetObjectData wrote.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "CA incorrect flags.")]
        public ProductServiceProxyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Reason = (ProductServiceProxyExceptionReason)info.GetValue("Reason", typeof(ProductServiceProxyExceptionReason));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Reason", Reason, typeof(ProductServiceProxyExceptionReason));
        }

        #endregion
    }
}
