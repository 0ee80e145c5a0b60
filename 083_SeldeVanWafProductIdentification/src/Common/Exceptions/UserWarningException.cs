namespace SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions
{
    /// <summary>
    /// The exception that is thrown when a warning is to be shown to the user.
    /// </summary>
    public abstract class UserWarningException : WafException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserWarningException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public UserWarningException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserWarningException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of this exception, or a null reference if no inner exception is specified.</param>
        public UserWarningException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
