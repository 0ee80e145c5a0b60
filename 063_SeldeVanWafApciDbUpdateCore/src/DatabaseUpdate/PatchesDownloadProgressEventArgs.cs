/*
 * Event data for patch download progress: the current step, progress counts, an optional result
 * and a download-specific error.
 */
using System;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal class PatchesDownloadProgressEventArgs : EventArgs
    {
        public DownloadStep Step { get; set; }
        public Progress Progress { get; set; }
        public Result? Result { get; set; }
        public DownloadError Error { get; set; }
    }
}
