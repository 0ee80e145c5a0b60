/*
 * A PSException for a task list with no tasks in it, reported as code 2004 with a retry
 * suggestion.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class TaskListZeroSizeException : PSException
    {
        /// <summary>
        /// Without arguments, the message matches the description set in SetErrorProperties.
        /// </summary>
        public TaskListZeroSizeException()
            : this("TaskList does not contain any tasks.")
        {
        }

        public TaskListZeroSizeException(string message)
            : base(message)
        {
        }

        public TaskListZeroSizeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected TaskListZeroSizeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2004";
            this.ErrorDescription = "TaskList does not contain any tasks.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            // Details are the inner exception's full ToString or an empty string, never null.
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
