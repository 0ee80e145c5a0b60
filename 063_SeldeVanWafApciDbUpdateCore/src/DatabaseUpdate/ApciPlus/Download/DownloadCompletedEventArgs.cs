/*
 * Carries the UpdateResult that DataDownloader.Download passes along when it raises
 * DownloadCompleted.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download
{
    using System;

    internal class DownloadCompletedEventArgs : EventArgs
    {
        public UpdateResult Result
        { get; private set; }

        public DownloadCompletedEventArgs(UpdateResult result)
        {
            Result = result;
        }
    }
}
