/*
 * Builds a plain-text report for an exception and for each exception in its InnerException chain,
 * optionally preceded by a formatted message. Each exception gets a blank line, then its level,
 * source, type name and message, any Data entries and its stack trace. Each exception's lines are
 * indented three spaces per nesting level.
 */
using System;
using System.Text;

namespace SeldeVan.Baf.Utility.Tracing
{
    public static class ExceptionReport
    {
        private static readonly char[] CRLF = Environment.NewLine.ToCharArray();
        private const string EmptyMarker = "<empty>";

        public static string Create(Exception exception)
        {
            return Create(exception, null);
        }

        public static string Create(Exception exception, string additionalMessage, params object[] args)
        {
            var logText = new StringBuilder();

            if (!String.IsNullOrEmpty(additionalMessage))
            {
                // additionalMessage is a composite format string, so literal braces in it must be
                // doubled, or String.Format throws FormatException.
                logText.AppendLine(String.Format(additionalMessage, args));
            }

            var level = 0;
            var indent = String.Empty;
            var currentException = exception;
            while (currentException != null)
            {
                AppendExceptionDetails(logText, indent, level, currentException);
                currentException = currentException.InnerException;
                level++;
                // Level 1 is indented 3 spaces and level 2 six. Only the InnerException chain is
                // followed, and a null exception leaves just the optional message.
                indent = new string(' ', 3 * level);
            }

            return logText.ToString();
        }

        private static void AppendExceptionDetails(StringBuilder logText, string indent, int level, Exception ex)
        {
            logText.AppendLine();
            logText.AppendLine(String.Format("{0}Level: {1}", indent, level));
            logText.AppendLine(String.Format("{0}Source: {1}", indent, ex.Source));
            logText.AppendLine(String.Format("{0}{1}: {2}", indent, ex.GetType().Name, ex.Message));

            if (ex.Data.Count > 0)
            {
                logText.AppendLine(indent + "Data:");
                foreach (var key in ex.Data.Keys)
                {
                    logText.AppendLine(String.Format("{0}{1} = {2}", indent, key, ex.Data[key]));
                }
                logText.AppendLine();
            }

            // No newline is added here, so an empty trace puts the marker on the same line, as
            // "StackTrace:<empty>".
            logText.Append(indent + "StackTrace:");
            if (String.IsNullOrEmpty(ex.StackTrace))
            {
                logText.AppendLine(EmptyMarker);
                return;
            }

            // Splitting on each newline character and dropping empty entries turns every "\r\n"
            // pair into a single break. A trace made only of newlines yields no frames.
            var stackFrames = ex.StackTrace.Split(CRLF, StringSplitOptions.RemoveEmptyEntries);
            if (stackFrames.Length == 0)
            {
                logText.AppendLine(EmptyMarker);
                return;
            }

            logText.AppendLine();
            foreach (var frame in stackFrames)
            {
                logText.AppendLine(indent + frame);
            }
        }
    }
}
