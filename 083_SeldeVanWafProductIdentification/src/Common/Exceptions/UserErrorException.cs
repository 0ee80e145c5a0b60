namespace SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions
{
    /// <summary>
    /// The exception that is thrown when an error is to be shown to the user.
    /// </summary>
    public abstract class UserErrorException : WafException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserErrorException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public UserErrorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserErrorException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of this exception, or a null reference if no inner exception is specified.</param>
        public UserErrorException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
