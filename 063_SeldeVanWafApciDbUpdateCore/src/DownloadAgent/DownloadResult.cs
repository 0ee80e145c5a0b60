/*
 * Outcome of one group download: a success flag, the group ID and, on failure, an error message
 * and the name of the failed file.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    [System.Serializable]
    public class DownloadResult
    {
        /// <summary>
        /// The parameterless constructor leaves every property at its default, so Success is false
        /// and all strings are null.
        /// </summary>
        public DownloadResult()
        {
        }

        public DownloadResult(string groupDownloadId, bool success)
        {
            this.Success = success;
            this.GroupDownloadId = groupDownloadId;
        }

        /// <summary>
        /// Chains to the two-argument constructor, then adds the error details;
        /// DownloadServiceManager uses it for timeouts, passing an empty file name.
        /// </summary>
        public DownloadResult(string groupDownloadId, bool success, string ErrorMessage, string FailedFileName) : this(groupDownloadId, success)
        {
            this.ErrorMessage = ErrorMessage;
            this.FailedFileName = FailedFileName;
        }

        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public string FailedFileName { get; set; }
        public string GroupDownloadId { get; set; }        
    }
}
