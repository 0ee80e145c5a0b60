/*
 * Runs a download under a cancellation token with a forced flag and raises progress events. It
 * exposes a nullable UpdateResult and a DownloadError.
 */
using System;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download
{
    internal interface IDownloadExecutor
    {
        void Execute(CancellationToken cancellationToken, bool isForced);

        event EventHandler<PatchesDownloadProgressEventArgs> Progress;

        UpdateResult? Result { get; }

        DownloadError DownloadError { get; }
    }
}
