/*
 * Wraps an error that an external service's proxy reported into a TechToolException with code
 * 43002, the proxy's name as Source and the original proxy exception. The one- and two-argument
 * constructors both chain to the three-argument one. They build a default message naming the
 * proxy, and the one-argument form passes a null proxy exception. The form taking a proxy name and a
 * message keeps that message, with no proxy exception.
 */
namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions
{
    using SeldeVan.Waf.Common.Exceptions;

    /// <summary>
    /// Represents an error that occurs when a response message from a proxy brings an error message
    /// </summary>
    public class ProxyResponseWithErrorException : TechToolException
    {
        /// <summary>
        /// The Error Code referente to the Proxy Response with Error
        /// </summary>
        public const int ProxyResponseWithErrorCode = 43002;

        /// <summary>
        /// Gets the proxy exception
        /// </summary>
        public TechToolException ProxyException { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyResponseWithErrorException"/> class
        /// </summary>
        /// <param name="proxyName">The source of error</param>
        public ProxyResponseWithErrorException(string proxyName)
            : this(proxyName, (TechToolException)null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyResponseWithErrorException"/> class
        /// </summary>
        /// <param name="proxyName">The source of error</param>
        /// <param name="proxyException">The proxy exception</param>
        public ProxyResponseWithErrorException(string proxyName, TechToolException proxyException)
            : this(proxyName, string.Format("Error on receive message from external service from {0}", proxyName), proxyException)
        {
        }

        public ProxyResponseWithErrorException(string proxyName, string message)
            : this(proxyName, message, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyResponseWithErrorException"/> class
        /// </summary>
        /// <param name="proxyName">The source of error</param>
        /// <param name="message">message A message about the exception.</param>
        /// <param name="proxyException">The proxy exception</param>
        public ProxyResponseWithErrorException(string proxyName, string message, TechToolException proxyException)
            : base(ProxyResponseWithErrorCode, message, proxyException)
        {
            // Source is overwritten with the proxy name after the base constructor has run, so
            // handlers see which external service failed instead of the value Exception would
            // derive on its own.
            this.Source = proxyName;
            // This is the same object passed to the base as the inner exception, kept here typed
            // as TechToolException so callers can read it without casting InnerException; it is
            // null when the single-argument or the (proxy name, message) constructor was used.
            this.ProxyException = proxyException;
        }
    }
}
