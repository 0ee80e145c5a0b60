namespace SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions
{
    /// <summary>
    /// The exception that is thrown when information is to be shown to the user.
    /// </summary>
    public abstract class UserInformationException : WafException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserInformationException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public UserInformationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserInformationException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of this exception, or a null reference if no inner exception is specified.</param>
        public UserInformationException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
