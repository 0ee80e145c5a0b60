/*
 * Drives group file downloads over a duplex WCF channel and lets a caller block until the service
 * reports the download finished. Initialize stores the caller identity that is sent with every
 * request. GetFiles starts a new group download and SubscribeToDownload attaches to an existing
 * one, and each arms a fresh unsignalled reset event. The service then calls back into this
 * instance: progress and warnings are relayed as events, and DownloadFinished stores the result
 * and signals the event. Wait blocks on that event, returns the result or a timeout failure, and
 * clears the tracked state.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.Properties;
using SeldeVan.Waf.ApciDbUpdate.Services;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DownloadAgent
{
    internal class DownloadServiceManager : ServiceManager<IApciDbUpdateFileDownloadService>, IDownloadServiceManager, IApciDbUpdateFileDownloadClient
    {
        /// <summary>
        /// Caller identity copied into every subscribe and initiate request. Initialize must run
        /// first, or these values go out as null and zero.
        /// </summary>
        private string userId;
        private int clientId;
        private string appName;
        private string appVersion;

        /// <summary>
        /// Only one download is tracked at a time. Each GetFiles or SubscribeToDownload call
        /// replaces these fields, and Wait clears them.
        /// </summary>
        private string currentGroupDownloadId;
        private ManualResetEvent currentDownloadResetEvent;
        /// <summary>
        /// Written by the DownloadFinished callback just before the reset event is set, then handed
        /// back by Wait.
        /// </summary>
        private DownloadResult lastDownloadResult;

        public event EventHandler<DownloadWarningEventArgs> DownloadWarning;
        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;
        public event EventHandler<FileDownloadProgressEventArgs> FileDownloadProgress;

        public DownloadServiceManager(IServiceFactory factory) : base(factory)
        {
        }

        public void Initialize(string userId, int clientId, string appName, string appVersion)
        {
            this.userId = userId;
            this.clientId = clientId;
            this.appName = appName;
            this.appVersion = appVersion;
        }

        /// <summary>
        /// Attaches to a download already started under the given group ID and returns the group
        /// progress value the service reports. The reset event is created before the service call,
        /// so a finish callback that arrives during the call is still accepted.
        /// </summary>
        public int SubscribeToDownload(string groupDownloadId)
        {
            Tracer.TraceVerboseEntered();
            
            currentGroupDownloadId = groupDownloadId;
            currentDownloadResetEvent = new ManualResetEvent(false);

            var groupProgress = Service.Proxy.SubscribeToPendingDownloadProgress(new SubscribeToPendingDownloadProgressRequest()
            {
                GroupDownloadId = groupDownloadId,
                UserId = this.userId,
                ClientId = this.clientId,
                AppName = this.appName,
                AppVersion = this.appVersion
            });

            Tracer.TraceVerboseLeaving();

            return groupProgress;
        }

        public string GetFiles(IList<string> files)
        {
            Tracer.TraceVerboseEntered();

            // The group ID is cleared before the request because DownloadFinished accepts any
            // group while the ID is null. A finish that arrives before the service returns the new
            // ID is therefore still recorded.
            currentGroupDownloadId = null;
            currentDownloadResetEvent = new ManualResetEvent(false);
            currentGroupDownloadId = Service.Proxy.InitiateGroupDownload(new InitiateGroupDownloadRequest()
            {
                Files = files,
                UserId = this.userId,
                ClientId = this.clientId,
                AppName = this.appName,
                AppVersion = this.appVersion
            });

            Tracer.TraceVerboseLeaving();

            return currentGroupDownloadId;
        }

        public DownloadResult Wait()
        {
            // WaitOne treats -1 as an infinite timeout, so this overload blocks until
            // DownloadFinished signals.
            return this.Wait(-1);
        }

        public DownloadResult Wait(int millisecondsTimeout)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // Calling Wait before any GetFiles or SubscribeToDownload call throws, and so does
                // a second Wait after one has completed, because that Wait cleared the state.
                if (currentDownloadResetEvent == null)
                {
                    throw new Exception("Trying to wait for a non started download.");
                }

                // WaitOne returns true only when DownloadFinished has set the event. Otherwise a
                // failed result is built; for example, Wait(5000) with no callback within five
                // seconds returns Success false with the timeout message.
                var result = currentDownloadResetEvent.WaitOne(millisecondsTimeout)
                        ? this.lastDownloadResult
                        : new DownloadResult(currentGroupDownloadId, false, "Timeout waiting for download to finish", string.Empty);

                // After both fields are cleared, later callbacks for this group are ignored, and a
                // new start is required before waiting again.
                currentDownloadResetEvent = null;
                currentGroupDownloadId = null;

                return result;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// The dual HTTP binding, with this instance as the callback context, is how the service's
        /// progress, warning and finish notifications reach the explicit interface methods below.
        /// </summary>
        protected override IService<IApciDbUpdateFileDownloadService> MakeService(IServiceFactory factory, BindingType bindingType)
        {
            Tracer.TraceVerboseEntered();
            var service = factory.GetService<IApciDbUpdateFileDownloadService>(
                new WSDualHttpBinding("WsDualHttpBindingApciDbUpdateFileDownloadClient"), 
                new InstanceContext(this));
            Tracer.TraceVerboseLeaving();
            return service;
        }

        /// <summary>
        /// Each relay callback converts the service payload into local event args and raises them.
        /// Any exception thrown by subscribers is traced and swallowed, so it never propagates back
        /// into the service callback.
        /// </summary>
        void IApciDbUpdateFileDownloadClient.DownloadWarning(DownloadWarning downloadWarning)
        {
            try
            {
                Events.RaiseEvent(this, this.DownloadWarning, new DownloadWarningEventArgs(downloadWarning.ErrorMessage, downloadWarning.Filename, downloadWarning.GroupDownloadID));
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Failed to notify DownloadWarning");
            }
        }

        void IApciDbUpdateFileDownloadClient.DownloadProgress(Services.DownloadProgress downloadProgress)
        {
            try
            {
                Events.RaiseEvent(this, this.DownloadProgress, new DownloadProgressEventArgs(downloadProgress.GroupDownloadID, downloadProgress.Progress, downloadProgress.Bandwidth, 
                    downloadProgress.EstimatedTimeLeftToCompleteDownload, downloadProgress.DownloadedFileSize, downloadProgress.TotalFileSize));
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Failed to notify DownloadProgress");
            }
        }

        void IApciDbUpdateFileDownloadClient.FileDownloadProgress(Services.FileDownloadProgress fileDownloadProgress)
        {
            try
            {
                Events.RaiseEvent(this, this.FileDownloadProgress, new FileDownloadProgressEventArgs
                {
                    GroupDownloadID = fileDownloadProgress.GroupDownloadID,
                    GroupProgress = fileDownloadProgress.GroupProgress,
                    AllFilesCount = fileDownloadProgress.AllFilesCount,
                    AwaitingFilesCount = fileDownloadProgress.AwaitingFilesCount,
                    Filename = fileDownloadProgress.Filename,
                    FileProgress = fileDownloadProgress.FileProgress
                });
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Failed to notify FileDownloadProgress");
            }
        }

        /// <summary>
        /// Both fields are read into locals once, so the check and the Set work on one snapshot
        /// even if Wait clears the fields in between. A finish is ignored when nothing is waiting
        /// or when a known group ID differs; a null ID accepts any group.
        /// </summary>
        void IApciDbUpdateFileDownloadClient.DownloadFinished(Services.DownloadResult downloadResult)
        {
            var resetEvent = currentDownloadResetEvent;
            var groupId = currentGroupDownloadId;
            if (resetEvent == null || (groupId != null && groupId != downloadResult.GroupDownloadId))
            {
                return;
            }

            // The result is stored before Set, so Wait reads the finished value once it is
            // released.
            lastDownloadResult = new DownloadResult(downloadResult.GroupDownloadId, downloadResult.Success,
                downloadResult.ErrorMessage, downloadResult.FailedFileName);
            resetEvent.Set();
        }
    }
}
