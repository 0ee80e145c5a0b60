using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download
{
    /// <summary>
    /// Raised when the update request to the central system starts.
    /// </summary>
    internal class RequestStartedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised when the update request to the central system is done.
    /// </summary>
    internal class RequestCompletedEventArgs : EventArgs
    {
        public RequestCompletedEventArgs(UpdateResult result)
        {
            Result = result;
        }

        public UpdateResult Result { get; private set; }
    }

    /// <summary>
    /// Raised when the download of the update packages progresses.
    /// </summary>
    internal class DownloadProgressEventArgs : EventArgs
    {
        public DownloadProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; private set; }
    }
}
