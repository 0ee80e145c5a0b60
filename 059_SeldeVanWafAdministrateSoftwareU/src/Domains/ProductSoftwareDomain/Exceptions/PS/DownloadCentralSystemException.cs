/*
 * Describes an error while downloading software from central systems. It is reported in the
 * PSException family as code 2002 with a retry suggestion.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS
{
    [Serializable]
    public class DownloadCentralSystemException : PSException
    {
        public DownloadCentralSystemException()
            : this("Error while trying to download software from Central Systems.")
        {
        }

        public DownloadCentralSystemException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Passing the underlying failure here is what fills ErrorDetails. The other public
        /// constructors have no inner exception, so their details come out empty.
        /// </summary>
        public DownloadCentralSystemException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DownloadCentralSystemException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Overrides the PSException values, so the code reported is 2002, not 2000.
        /// </summary>
        protected override void SetErrorProperties()
        {
            this.ErrorCode = "2002";
            this.ErrorDescription = "Error while trying to download software from Central Systems.";
            this.ErrorSuggestion = "Try again, if the error persists, contact support.";
            this.ErrorDetails = this.InnerException != null
                                    ? this.InnerException.ToString()
                                    : string.Empty;
        }
    }
}
