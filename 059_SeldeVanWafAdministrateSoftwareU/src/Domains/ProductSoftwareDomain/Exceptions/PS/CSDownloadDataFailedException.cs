/*
 * Describes a failed data download from central systems, reported as code 2007 with a retry
 * suggestion. It sits under PSException, so existing catches for that type also take it.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class CSDownloadDataFailedException : PSException
    {
        /// <summary>
        /// The default message is the same text used as the description below.
        /// </summary>
        public CSDownloadDataFailedException()
            : this("Failed to download data from Central Systems.")
        {
        }

        public CSDownloadDataFailedException(string message)
            : base(message)
        {
        }

        public CSDownloadDataFailedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected CSDownloadDataFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2007";
            this.ErrorDescription = "Failed to download data from Central Systems.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            // The conditional keeps ErrorDetails non-null: without an inner exception it becomes
            // an empty string rather than null.
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
