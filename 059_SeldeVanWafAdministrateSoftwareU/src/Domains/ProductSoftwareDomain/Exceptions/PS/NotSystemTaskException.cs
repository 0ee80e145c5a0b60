/*
 * A PSException for a task that is not a system task, reported as code 2005 with a retry
 * suggestion.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class NotSystemTaskException : PSException
    {
        public NotSystemTaskException()
            : this("Task is not a SystemTask.")
        {
        }

        public NotSystemTaskException(string message)
            : base(message)
        {
        }

        public NotSystemTaskException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected NotSystemTaskException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Each property is assigned outright, so the PSException code 2000 and its description are
        /// replaced. ErrorDetails falls back to an empty string when there is no inner exception.
        /// </summary>
        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2005";
            this.ErrorDescription = "Task is not a SystemTask.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
