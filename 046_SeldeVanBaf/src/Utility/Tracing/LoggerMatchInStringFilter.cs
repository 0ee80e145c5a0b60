/*
 * A log4net filter that acts only on events whose logger name contains LoggerToMatch. On a match
 * it accepts or denies according to AcceptOnMatch. Otherwise it returns Neutral so the next filter
 * in the chain decides.
 */
namespace SeldeVan.Baf.Utility.Tracing
{
    using System;
    using log4net.Core;
    using log4net.Filter;

    /// <summary>
    /// Used to determine if the logging event should be output. 
    /// </summary>
    /// <threadsafety static="true" instance="true" />
    public class LoggerMatchInStringFilter : FilterSkeleton
    {
        private bool acceptOnMatch = true;
        private string loggerToMatch;

        /// <value><c>true</c> if accept; otherwise, <c>false</c>.</value>
        public bool AcceptOnMatch
        {
            get { return this.acceptOnMatch; }
            set { this.acceptOnMatch = value; }
        }

        public string LoggerToMatch
        {
            get { return this.loggerToMatch; }
            set { this.loggerToMatch = value; }
        }

        public override FilterDecision Decide(LoggingEvent loggingEvent)
        {
            if (loggingEvent == null)
            {
                throw new ArgumentNullException("loggingEvent");
            }

            // A null or empty LoggerToMatch matches nothing. Example: "Proxies" matches
            // "Baf.Utility.Proxies.X", which is accepted while AcceptOnMatch keeps its default of
            // true.
            if (!string.IsNullOrEmpty(this.loggerToMatch) && loggingEvent.LoggerName.Contains(this.loggerToMatch))
            {
                if (this.acceptOnMatch)
                {
                    return FilterDecision.Accept;
                }

                return FilterDecision.Deny;
            }

            return FilterDecision.Neutral;
        }
    }
}
