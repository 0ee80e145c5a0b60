/*
 * Staged download contract. Initialize takes product data and a forced flag; Resume, Request and
 * Download each return an UpdateResult. Events mark when a request starts and completes and report
 * download progress and completion. RequestException exposes an error value.
 */
using System;
using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download
{
    internal interface IDataDownloader
    {
        bool IsForcedUpdate { get; }

        CentralSystemsError RequestException { get; }

        event EventHandler<RequestStartedEventArgs> RequestStarted;
        event EventHandler<RequestCompletedEventArgs> RequestCompleted;
        event EventHandler<DownloadProgressEventArgs> DownloadProgress;
        event EventHandler<DownloadCompletedEventArgs> DownloadCompleted;

        UpdateResult Initialize(IProductData productData, bool isForced);

        UpdateResult Resume();

        UpdateResult Request();

        UpdateResult Download();
    }
}
