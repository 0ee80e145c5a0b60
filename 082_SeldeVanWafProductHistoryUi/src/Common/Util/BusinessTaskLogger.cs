/*
 * Writes business-task trace messages at the entry and exit of UI actions. Each LoggingRule maps
 * to an entry format and an exit format. The chosen format is filled in with the caller's
 * arguments using invariant culture and sent to Tracer.TraceBusinessTask.
 */
using System.Globalization;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    internal class BusinessTaskLogger : IBusinessTaskLogger
    {
        #region IBusinessTaskLogger Members

        /// <summary>
        /// Callers must pass as many args as the chosen format has placeholders. For example, _0074
        /// needs two and gives "View Work Between Specified Dates - a -- b"; too few makes
        /// string.Format throw FormatException.
        /// </summary>
        public void LogEntryMessageFor(LoggingRule loggingRule, params object[] args)
        {
            var messageFormat = GetEntryMessageFormatFor(loggingRule);
            Log(messageFormat, args);
        }

        public void LogExitMessageFor(LoggingRule loggingRule, params object[] args)
        {
            var messageFormat = GetExitMessageFormatFor(loggingRule);
            Log(messageFormat, args);
        }

        #endregion

        private void Log(string messageFormat, params object[] args)
        {
            // Invariant culture keeps numbers and dates in the trace the same whatever the user's
            // culture is.
            string message = string.Format(CultureInfo.InvariantCulture, messageFormat, args);

            Tracer.TraceBusinessTask(message);
        }

        /// <summary>
        /// Only seven rules have formats, and the switch has no default, so the return after it
        /// covers every other value.
        /// </summary>
        private static string GetEntryMessageFormatFor(LoggingRule loggingRule)
        {
            switch (loggingRule)
            {
                case LoggingRule._0072:
                    return "View Current Work";

                case LoggingRule._0143:
                    return "View All Work";

                case LoggingRule._0074:
                    return "View Work Between Specified Dates - {0} -- {1}";

                case LoggingRule._0144:
                    return "Filter Product History - Task Types=\"{0}\", Operation/Description=\"{1}\", User=\"{2}\", Work Order=\"{3}\"";

                case LoggingRule._0076:
                    return "Importing Product Session Logs - {0}";

                case LoggingRule._0077:
                    return "Exporting Product Session Logs - {0}";

                case LoggingRule._0075:
                    return "Print Product History";
            }

            // A rule not listed yields an empty format, so an empty message is still traced.
            return string.Empty;
        }

        private static string GetExitMessageFormatFor(LoggingRule loggingRule)
        {
            switch (loggingRule)
            {
                case LoggingRule._0072:
                    return "All product history in current work session is displayed - {0}";

                case LoggingRule._0143:
                    return "All product history on the client for selected chassis ID is displayed - {0}";

                case LoggingRule._0074:
                    return "Product history for selected chassis ID that matches the date interval is displayed - {0}";

                case LoggingRule._0144:
                    return "Product history is displayed based on the result of all filtering choices (\"Task\", \"Operation/Description\", \"User\", \"Work Order\") - {0}";

                case LoggingRule._0076:
                    return "Product Session Logs imported - {0} {1} {2}";

                case LoggingRule._0077:
                    return "Product Session Logs exported - {0} {1} {2}";

                case LoggingRule._0075:
                    return "Printable content for Product history displayed on the screen is generated, including additional information not visible on the screen when applicable (freeze frames for DTCs) - {0}";
            }

            // Unlisted rules trace an empty exit message. _0076 and _0077 need three arguments
            // here, although their entry formats take one.
            return string.Empty;
        }
    }
}
