namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System.CodeDom.Compiler;
    using SeldeVan.Waf.Ui.Common;

    /// <summary>
    /// Inline message.
    /// </summary>
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal sealed class InlineMessage
    {
        /// <summary>
        /// Gets or sets the type of the inline message.
        /// </summary>
        public InlineMessageType InlineMessageType { get; set; }

        /// <summary>
        /// Gets or sets the header message.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Gets or sets the message body.
        /// </summary>
        public string Message { get; set; }
    }
}
