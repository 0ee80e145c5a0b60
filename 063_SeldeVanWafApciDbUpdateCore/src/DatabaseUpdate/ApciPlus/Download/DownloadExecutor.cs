/*
 * Runs a single download of product data and reports its progress to subscribers. Execute takes
 * the intermediate database from the repository and hands it to the downloader's Initialize. It
 * then tries to resume an earlier download, and only if that fails does it request and download.
 * At the end it raises a DownloadFinished event. While Execute runs, the downloader's request and
 * progress events are passed on as Progress events, and Result and DownloadError hold the outcome.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download
{
    using System;
    using System.Threading;
    using Converters;
    using Core.Common.Infrastructure;
    using Product;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

    internal class DownloadExecutor : IDownloadExecutor
    {
        /// <summary>
        /// Guards the check-and-set of HasRun, so two concurrent Execute calls cannot both pass
        /// CheckFirstRun.
        /// </summary>
        private readonly object syncObject = new object();
        private readonly IProductDataRepository productDataRepository;
        private readonly IDataDownloader dataDownloader;

        public DownloadExecutor(IDataDownloader dataDownloader, IProductDataRepository productDataRepository)
        {
            if (dataDownloader == null)
            {
                throw new ArgumentNullException("dataDownloader");
            }

            if (productDataRepository == null)
            {
                throw new ArgumentNullException("productDataRepository");
            }

            this.dataDownloader = dataDownloader;
            this.productDataRepository = productDataRepository;
            this.HasRun = false;
        }

        public event EventHandler<PatchesDownloadProgressEventArgs> Progress;
        
        /// <summary>
        /// Set once and never reset, which makes each instance single-use.
        /// </summary>
        private bool HasRun { get; set; }

        /// <summary>
        /// Null until Initialize runs; each later step overwrites it, and SendCompletion converts
        /// its final value.
        /// </summary>
        public UpdateResult? Result { get; private set; }

        /// <summary>
        /// Assigned only when Request returns Error; a failed Resume or Download leaves it at its
        /// default.
        /// </summary>
        public DownloadError DownloadError { get; private set; }

        public void Execute(CancellationToken cancellationToken, bool isForced)
        {
            Tracer.TraceVerboseEntered();
            // This runs before the first cancellation check, so even a call cancelled at once uses
            // up the single run, and any later call throws InvalidOperationException.
            this.CheckFirstRun();
            cancellationToken.ThrowIfCancellationRequested();
            IProductData productData = this.productDataRepository.GetIntermediateDatabase();

            // Listeners are attached before the try and detached in the finally, so events are
            // passed on only during this call, even when it throws. A cancellation throws
            // OperationCanceledException and skips SendCompletion, so no DownloadFinished event is
            // raised.
            this.AttachEventListenersToDataDownloader();

            try
            {
                this.Initialize(productData, isForced);
                cancellationToken.ThrowIfCancellationRequested();
                // Example: Initialize returns a result other than Error or AlreadyUpToDate, and
                // Resume returns Error. Result keeps Initialize's value, hasResumed is false, and
                // Request and then Download run.
                bool hasResumed = this.TryResume();

                if (!hasResumed)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    this.Request();
                    cancellationToken.ThrowIfCancellationRequested();
                    this.Download();
                }

                this.SendCompletion();
            }
            finally
            {
                this.DetachEventListenersFromDataDownloader();
            }
            Tracer.TraceVerboseLeaving();
        }

        private void CheckFirstRun()
        {
            lock (this.syncObject)
            {
                if (this.HasRun)
                {
                    throw new InvalidOperationException("DownloadExecutor has already been run once.");
                }

                this.HasRun = true;
            }
        }

        private void Initialize(IProductData productData, bool isForced)
        {
            Tracer.TraceVerboseEntered();
            this.Result = this.dataDownloader.Initialize(productData, isForced);
            Tracer.TraceVerboseLeaving();
        }

        private bool TryResume()
        {
            Tracer.TraceVerboseEntered();
            bool hasResumed = false;

            // Resume is tried only when Initialize's result is neither Error nor AlreadyUpToDate.
            // Any resume result except Error counts as resumed and replaces Result.
            if (!this.IsDone())
            {
                UpdateResult resumeResult = this.dataDownloader.Resume();
                hasResumed = resumeResult != UpdateResult.Error;

                if (hasResumed)
                {
                    Tracer.TraceVerbose("Resumed previous download with result: {0}", resumeResult);
                    this.Result = resumeResult;
                }
            }
            Tracer.TraceVerboseLeaving();
            return hasResumed;
        }

        private void Request()
        {
            Tracer.TraceVerboseEntered();
            // Skips the request when Initialize already ended in Error or AlreadyUpToDate.
            if (!this.IsDone())
            {
                this.Result = this.dataDownloader.Request();

                if (this.Result == UpdateResult.Error)
                {
                    // The downloader's RequestException is read only on this Error path and turned
                    // into the error reported in the completion event.
                    this.DownloadError = DownloadErrorConverter.ConvertFromCentralSystemsError(this.dataDownloader.RequestException);
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        private void Download()
        {
            Tracer.TraceVerboseEntered();
            // If Request returned Error or AlreadyUpToDate, no download is attempted and that
            // result is reported.
            if (!this.IsDone())
            {
                this.Result = this.dataDownloader.Download();
            }
            Tracer.TraceVerboseLeaving();
        }

        private bool IsDone()
        {
            // Reads Result.Value, so Initialize must have set Result before any step calls this.
            return this.Result.Value == UpdateResult.Error ||
                this.Result.Value == UpdateResult.AlreadyUpToDate;
        }

        private void SendCompletion()
        {
            // The final event has fixed progress values of 100 percent and zero patches, and
            // carries the converted Result with any DownloadError.
            Events.RaiseEvent(
                this,
                this.Progress,
                new PatchesDownloadProgressEventArgs
                {
                    Step = DownloadStep.DownloadFinished,
                    Result = ResultConverter.ConvertFromUpdateResult(this.Result.Value),
                    Error = this.DownloadError,
                    Progress = new Progress
                    {
                        CurrentPatchIndex = 0,
                        ProgressPercentage = 100,
                        TotalPatches = 0
                    }
                });
        }

        private void AttachEventListenersToDataDownloader()
        {
            this.dataDownloader.RequestStarted += OnRequestStarted;
            this.dataDownloader.RequestCompleted += OnRequestCompleted;
            this.dataDownloader.DownloadProgress += OnDownloadProgress;
        }

        private void DetachEventListenersFromDataDownloader()
        {
            this.dataDownloader.RequestStarted -= OnRequestStarted;
            this.dataDownloader.RequestCompleted -= OnRequestCompleted;
            this.dataDownloader.DownloadProgress -= OnDownloadProgress;
        }

        private void OnRequestStarted(object sender, RequestStartedEventArgs requestStartedEventArgs)
        {
            Events.RaiseEvent(
                this,
                this.Progress,
                new PatchesDownloadProgressEventArgs
                {
                    Step = DownloadStep.RequestInProgress
                });
        }

        /// <summary>
        /// Passed on as a RequestInProgress step; the event arguments are not read.
        /// </summary>
        private void OnRequestCompleted(object sender, RequestCompletedEventArgs requestCompletedEventArgs)
        {
            Events.RaiseEvent(
                this,
                this.Progress,
                new PatchesDownloadProgressEventArgs
                {
                    Step = DownloadStep.RequestInProgress
                });
        }

        private void OnDownloadProgress(object sender, DownloadProgressEventArgs downloadProgressEventArgs)
        {
            // Only the downloader's percentage is copied; the patch index and total are fixed at
            // zero.
            Events.RaiseEvent(
                this,
                this.Progress,
                new PatchesDownloadProgressEventArgs
                {
                    Step = DownloadStep.DownloadInProgress,
                    Progress = new Progress
                    {
                        CurrentPatchIndex = 0,
                        ProgressPercentage = downloadProgressEventArgs.Progress,
                        TotalPatches = 0
                    }
                });
        }
    }
}
