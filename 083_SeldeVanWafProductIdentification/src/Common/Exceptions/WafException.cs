/*
 * Both constructors hand the message and optional inner exception unchanged to
 * ApplicationException, so derived exceptions only add the MessageHeader title.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions
{
    /// <summary>
    /// Represents the base exception that is thrown when the user error occurs.
    /// </summary>
    public class WafException : System.ApplicationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WafException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public WafException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WafException"/> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of this exception, or a null reference if no inner exception is specified.</param>
        public WafException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Gets or sets the title of the message header.
        /// </summary>
        public string MessageHeader
        {
            // Neither constructor assigns MessageHeader, so it stays null unless a derived
            // exception sets it.
            get;
            // The setter is protected, so only derived exceptions can set the header, while code
            // that catches a WafException can only read it.
            protected set;
        }
    }
}
