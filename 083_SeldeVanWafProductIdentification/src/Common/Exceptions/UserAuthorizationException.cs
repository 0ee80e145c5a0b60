namespace SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions
{
    /// <summary>
    /// The exception that is thrown when the user is not authorized.
    /// </summary>
    public abstract class UserAuthorizationException : WafException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserAuthorizationException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public UserAuthorizationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserAuthorizationException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of this exception, or a null reference if no inner exception is specified.</param>
        public UserAuthorizationException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
