/*
 * Defines the logging rules and the contract of a logger that writes an entry message and an exit
 * message for a given rule, with any message arguments passed as params.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    /// <summary>
    /// The logging rule.
    /// </summary>
    internal enum LoggingRule
    {
        /// <summary>
        /// The members carry codes only and take the underlying values 0 to 6 in declaration order,
        /// so reordering them changes their integer values.
        /// </summary>
        _0072,

        _0143,

        _0074,

        _0144,

        _0076,

        _0077,

        _0075
    }

    /// <summary>
    /// The business task logger interface
    /// </summary>
    internal interface IBusinessTaskLogger
    {
        /// <summary>
        /// Logs the entry message for logging action.
        /// </summary>
        /// <param name="loggingRule">The logging rule.</param>
        /// <param name="args">The arguments.</param>
        void LogEntryMessageFor(LoggingRule loggingRule, params object[] args);

        /// <summary>
        /// Logs the exit message for logging action.
        /// </summary>
        /// <param name="loggingRule">The logging rule.</param>
        /// <param name="args">The arguments.</param>
        void LogExitMessageFor(LoggingRule loggingRule, params object[] args);
    }
}
