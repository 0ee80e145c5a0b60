/*
 * Event data for overall group download progress, built by DownloadServiceManager from the
 * service's progress callback and passed on unchanged.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    public class DownloadProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Group ID and progress are fixed by the constructor, while bandwidth, time left and the
        /// two file sizes stay publicly settable after construction.
        /// </summary>
        public string GroupDownloadID { get; private set; }
        public int Progress { get; private set; }       
        public float Bandwidth { get; set; }
        public int EstimatedTimeLeftToCompleteDownload { get; set; }
        public float DownloadedFileSize { get; set; }
        public float TotalFileSize { get; set; }

        public DownloadProgressEventArgs(string groupDownloadId, int progress, float bandwidth,
            int estimatedTimeLeftToCompleteDownload, float downloadedFileSize, float totalFileSize)
        {
            GroupDownloadID = groupDownloadId;
            Progress = progress;
            Bandwidth = bandwidth;
            EstimatedTimeLeftToCompleteDownload = estimatedTimeLeftToCompleteDownload;
            DownloadedFileSize = downloadedFileSize;
            TotalFileSize = totalFileSize;
        }
    }
}
