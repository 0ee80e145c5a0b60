/*
 * Download stages: request in progress, download in progress, finished.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal enum DownloadStep
    {
        RequestInProgress,
        DownloadInProgress,
        DownloadFinished
    }
}
