/*
 * Immutable event data for a per-file download warning: the message, the failed file name and the
 * group ID.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    public class DownloadWarningEventArgs : EventArgs
    {
        public string ErrorMessage { get; private set; }
        public string FailedFilename { get; private set; }
        public string GroupDownloadID { get; private set; }

        /// <summary>
        /// The second argument is stored as FailedFilename, and DownloadServiceManager passes the
        /// warning's file name here.
        /// </summary>
        public DownloadWarningEventArgs(string errorMessage, string failedFileId, string groupDownloadId)
        {
            this.ErrorMessage = errorMessage;
            this.FailedFilename = failedFileId;
            this.GroupDownloadID = groupDownloadId;
        }
    }
}
