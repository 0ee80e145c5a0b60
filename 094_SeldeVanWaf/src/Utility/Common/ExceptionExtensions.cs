/*
 * The message of an error together with the messages of the errors it wraps (inner exceptions, and each error of an
 * AggregateException), one per line, as the plug-ins show it to the user (for example in an import result).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SeldeVan.Waf.Utility.Common
{
    public static class ExceptionExtensions
    {
        public static string GetAggregatedMessage(this Exception exception)
        {
            var messages = new List<string>();
            Collect(exception, messages);
            return string.Join(Environment.NewLine, messages.Distinct());
        }

        private static void Collect(Exception exception, ICollection<string> messages)
        {
            if (exception == null)
            {
                return;
            }

            var aggregate = exception as AggregateException;
            if (aggregate != null)
            {
                foreach (var inner in aggregate.InnerExceptions)
                {
                    Collect(inner, messages);
                }

                return;
            }

            if (!string.IsNullOrEmpty(exception.Message))
            {
                messages.Add(exception.Message);
            }

            Collect(exception.InnerException, messages);
        }
    }
}
