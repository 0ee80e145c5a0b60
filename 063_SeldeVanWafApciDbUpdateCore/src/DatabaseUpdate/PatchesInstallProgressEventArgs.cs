/*
 * Event data for patch installation progress: step, progress, optional result and a general update
 * error rather than a download error.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal class PatchesInstallProgressEventArgs : EventArgs
    {
        public InstallStep Step { get; set; }
        public Progress Progress { get; set; }
        public Result? Result { get; set; }
        public DatabaseUpdateError Error { get; set; }
    }
}
