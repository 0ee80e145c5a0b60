using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;

namespace SeldeVan.Waf.Common.ErrorHandling
{
    /// <summary>
    /// The error result that is returned from the error handler.
    /// </summary>
    public class ErrorResult : IErrorHandlingResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether [dialog result].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [dialog result]; otherwise, <c>false</c>.
        /// </value>
        public bool DialogResult { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the error was handled or not.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [handled]; otherwise, <c>false</c>.
        /// </value>
        public bool Handled { get; set; }
    }
}
