namespace SeldeVan.Waf.Common.ErrorHandling
{
    /// <summary>
    /// An internal class that carries the text that should be inserted in the message dialog and error log.
    /// </summary>
    internal sealed class DialogText
    {
        /// <summary>
        /// Gets or sets the header in the dialog.
        /// </summary>
        /// <value>
        /// The header.
        /// </value>
        public string Header { get; set; }

        /// <summary>
        /// Gets or sets the message shown in the dialog.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the module code/identifier for this error.
        /// </summary>
        /// <value>
        /// The module code.
        /// </value>
        public string ModuleCode { get; set; }

        /// <summary>
        /// Gets or sets the error code/identifier for this error.
        /// </summary>
        /// <value>
        /// The error code.
        /// </value>
        public string ErrorCode { get; set; }

        /// <summary>
        /// Gets or sets the details shown in a text dialog, when the user clicks the "Details" button.
        /// </summary>
        /// <value>
        /// The details.
        /// </value>
        public string Details { get; set; }
    }
}
