/*
 * Defines a subclass of WafException whose three constructors only pass their arguments on to the
 * matching base constructors, adding no state or behavior. Because of this inheritance, a handler
 * that catches WafException also catches this type.
 */
namespace SeldeVan.Waf.Common.Exceptions
{
    using System;

    using SeldeVan.Waf.Utility.ExceptionManagement;

    /// <summary>
    /// The attribute marks instances as serializable by the runtime serializer; since this class
    /// declares no fields, all serialized data comes from its base classes.
    /// </summary>
    [Serializable]
    public class WafCommonException : WafException
    {
        /// <summary>Initializes a new instance of the <see cref="WafCommonException"/> class.</summary>
        public WafCommonException()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="WafCommonException"/> class.</summary>
        /// <param name="message">The message that describes the error.</param>
        public WafCommonException(string message)
            : base(message)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="WafCommonException"/> class
        /// with a reference to the inner exception that is the cause of this exception.</summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.
        /// If the <paramref name="innerException"/> parameter is not a null reference (Nothing in
        /// Visual Basic), the current exception is raised in a catch block that handles the inner
        /// exception.</param>
        public WafCommonException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
