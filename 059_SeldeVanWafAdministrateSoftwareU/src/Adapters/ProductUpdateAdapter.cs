/*
 * Connects the workshop UI to the local update service through a per-call executor for one-shot
 * requests, and through a long-lived duplex proxy for file transfers. TransferFiles opens that
 * proxy with this object as the callback target, and the service then calls FileTransferStatus
 * repeatedly. Each status is handled on a thread-pool thread and goes through the download handler
 * or the transfer handler, chosen by CurrentFileTransferStatus. Both handlers update Status and
 * Progress and notify the caller's action. The proxy and action are released when the transfer
 * completes or fails, or on CancelTransfer or Dispose, whichever comes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Proxies;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    /// <summary>
    /// Only one transfer is tracked per instance, because the proxy, the caller's action and the
    /// USB flag are single fields that each TransferFiles call overwrites.
    /// </summary>
    public class ProductUpdateAdapter : IProductUpdateAdapter, IESWManagementProductUpdateCallback
    {
        /// <summary>
        /// Set once by Dispose(bool) and never cleared; after that, the public operations that call
        /// CheckDisposed throw ObjectDisposedException.
        /// </summary>
        private bool isDisposed;

        // Duplex callback and must therefore be kept alive after ProductUpdateService call
        private Proxy<IESWManagementProductUpdateExtended> callbackProxy;
        /// <summary>
        /// Receives null for a progress or completion notification and a domain error on failure;
        /// it is cleared by DisposeCallback so no notification follows release.
        /// </summary>
        private Action<Domains.ProductSoftwareDomain.Error> callbackActionOnTransferFiles;
        /// <summary>
        /// Decides, when the download completes, whether the state moves on to TransferInProgress
        /// or the callback is released.
        /// </summary>
        private bool transferIncluded;

        private readonly object statusLock = new object();

        private Task statusQueue = Task.FromResult(0);

        public ProductUpdateAdapter()
        {
        }

        /// <summary>
        /// The finalizer only marks the instance disposed; the proxy is released on the Dispose()
        /// path alone.
        /// </summary>
        ~ProductUpdateAdapter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Drives routing in FileTransferStatus, since the enum order makes the two download states
        /// compare lower than the transfer states.
        /// </summary>
        public Status CurrentFileTransferStatus { get; set; }

        /// <summary>
        /// Holds the progress figure of whichever phase is current, taken from DownloadProgress or
        /// TransferProgress.
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// Asks the service for one node and product whether mandatory installation is needed, and
        /// maps the reply to domain types.
        /// </summary>
        public Domains.ProductSoftwareDomain.ProductUpdatesResponse GetProductUpdates(Node node, Domains.ProductSoftwareDomain.Product product)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                CheckDisposed();

                var request = CreateProductUpdatesRequest(node, product);

                EswManagement.Services.ProductUpdatesResponse response = null;
                // The response is assigned inside the lambda, so it stays null unless the executor
                // actually runs the action.
                this.EswmExecute(s => { response = s.GetProductUpdates(request); });

                response.ValidateContent();

                // Only Ecu (transfer over Ethernet) maps to Ethernet; every other service value becomes Usb.
                var transferType = response.TransferType == EswManagement.Services.TransferType.Ecu ? Domains.ProductSoftwareDomain.TransferType.Ethernet : Domains.ProductSoftwareDomain.TransferType.Usb;

                return new Domains.ProductSoftwareDomain.ProductUpdatesResponse
                {
                    JobId = response.Id,
                    IsUpdateRequired = response.IsUpdateRequired,
                    TransferType = transferType
                };
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        // Callback service (run by host/callee) triggers the FileTransferStatus event periodically (if called with isDuplex = true)
        public void TransferFiles(string jobId, string targetPath, bool copyToUsb, Action<Domains.ProductSoftwareDomain.Error> callbackAction)
        {
            Tracer.TraceVerboseEntered();

            CheckDisposed();

            transferIncluded = copyToUsb; // Store additional info which is needed in callback

            this.callbackActionOnTransferFiles = callbackAction;

            // Set before the proxy call so that status callbacks arriving during Execute already
            // find the download state in place.
            this.CurrentFileTransferStatus = Status.DownloadInProgress;

            var request = new TransferFilesRequest {Id = jobId, TargetPath = targetPath, CopyToUsb = copyToUsb};

            TransferFilesResponse response = null;

            // Passes this instance as the callback target with a 20 minute timeout. The proxy is
            // stored rather than disposed, because the service keeps calling back after
            // TransferFiles returns.
            this.callbackProxy?.Dispose();
            this.callbackProxy = new Proxy<IESWManagementProductUpdateExtended>(BindingType.NetNamedPipeSecure, this, new TimeSpan(0, 20, 0));

            this.callbackProxy.Execute(s => { response = s.TransferFiles(request); }, true);

            // Validation runs after the proxy is open, so a failed response leaves the proxy in
            // the field until CancelTransfer, Dispose or a final status releases it.
            response.ValidateContent();
            Tracer.TraceVerboseLeaving();
        }

        public void CancelTransfer(string jobId)
        {
            Tracer.TraceVerboseEntered();
            this.CancelTransfer(new List<string> {jobId});
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sends one cancel request per job id within a single executor session, then drops any
        /// duplex proxy held for the current transfer.
        /// </summary>
        public void CancelTransfer(List<string> jobIds)
        {
            Tracer.TraceVerboseEntered();

            CheckDisposed();

            var response = new List<CancelFileTransferResponse>();
            this.EswmExecute(s => { jobIds.ForEach(jobId => response.Add(s.CancelFileTransfer(new CancelFileTransferRequest {Id = jobId}))); });

            // The proxy is released before the responses are validated, so a validation exception
            // still leaves no callback proxy behind.
            if (this.callbackProxy != null)
            {
                this.callbackProxy.Dispose();
                this.callbackProxy = null;
            }
            this.callbackActionOnTransferFiles = null;
            response.ForEach(r => r.ValidateContent());

            Tracer.TraceVerboseLeaving();
        }

        public Domains.ProductSoftwareDomain.StoredProductUpdatesResponse GetStoredProductUpdates(Domains.ProductSoftwareDomain.Product product)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                CheckDisposed();

                var request = new StoredProductUpdatesRequest {Product = CreateEswmProduct(product)};

                EswManagement.Services.StoredProductUpdatesResponse response = null;
                this.EswmExecute(s => { response = s.GetStoredProductUpdates(request); });

                response.ValidateContent();
                return CreateStoredProductUpdatesResponse(response);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// An explicit jobIdsIn takes precedence, even when empty: an empty list returns at once
        /// without falling back to storedSoftware.
        /// </summary>
        public void ReportProductUpdatesAsUnused(StoredSoftware storedSoftware, List<string> jobIdsIn = null)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                CheckDisposed();

                // For example, packages {ReportAsUnused=true, IsIswIncluded=true} and
                // {ReportAsUnused=true, IsIswIncluded=false} yield only the first package's
                // IswJobId. A null storedSoftware with no jobIdsIn yields null.
                var jobIds = jobIdsIn ?? storedSoftware?.UnusedPackages.Where(p => p.ReportAsUnused && p.IsIswIncluded).Select(u => u.IswJobId).ToList();

                if (jobIds == null || !jobIds.Any())
                {
                    return;
                }

                var response = new List<ReportProductUpdateResponse>(jobIds.Count);

                this.EswmExecute(s =>
                {
                    jobIds.ForEach(jobId =>
                    {
                        // Each job is reported with Warning severity and the description "Unused",
                        // and with no software versions.
                        response.Add(s.ReportProductUpdates(new ReportProductUpdateRequest {IswJobId = jobId, ResultDetails = new ResultDetails {ResultCode = 0, Result = "Warning", Description = "Unused"}, SoftwareVersions = null}));
                    });
                });

                response.ForEach(r => r.ValidateContent());
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Turns the service's cached jobs into unused packages and its jobs to report into used
        /// packages. It always returns a non-null response whose lists are non-null, even for a
        /// null input.
        /// </summary>
        private Domains.ProductSoftwareDomain.StoredProductUpdatesResponse CreateStoredProductUpdatesResponse(EswManagement.Services.StoredProductUpdatesResponse eswmResponse)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                var response = new Domains.ProductSoftwareDomain.StoredProductUpdatesResponse
                {
                    UnusedPackages = new List<Package>(),
                    UsedPackages = new List<Package>()
                };

                if (eswmResponse == null)
                {
                    return response;
                }

                if (eswmResponse.CachedJobs != null)
                {
                    response.UnusedPackages = eswmResponse.CachedJobs.Select(j => j.ToDomain(false)).ToList();
                }

                if (eswmResponse.JobsToReport != null)
                {
                    response.UsedPackages = eswmResponse.JobsToReport.Select(j => j.ToDomain(true)).ToList();
                }

                // Skips the node caption lookup when both lists are empty, so no extra service
                // adapter is created for nothing.
                if (!response.UnusedPackages.Any() && !response.UsedPackages.Any())
                {
                    return response;
                }

                // Both lists are passed to the adapter from AdapterFactory once they are fully
                // built.
                var nodeAdapter = AdapterFactory.Create<IProductServiceAdapter>();
                nodeAdapter.GetNodeCaptions(response.UnusedPackages, response.UsedPackages);

                return response;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Each call gets its own ServiceExecutor, disposed right after Execute, so one-shot
        /// requests never share the long-lived transfer proxy.
        /// </summary>
        private void EswmExecute(Action<IESWManagementProductUpdateExtended> action)
        {
            Tracer.TraceVerboseEntered();
            using (var executor = new ServiceExecutor())
            {
                // Uses the same secure named-pipe binding and 20 minute timeout as the transfer
                // proxy, and passes this as the callback instance.
                executor.Register(action, BindingType.NetNamedPipeSecure, this, new TimeSpan(0, 20, 0)).Execute();
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Every request asks for the InstallMandatory operation and sends the fixed Versions value
        /// "offline".
        /// </summary>
        private ProductUpdatesRequest CreateProductUpdatesRequest(Node node, Domains.ProductSoftwareDomain.Product product)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                var request = new ProductUpdatesRequest
                {
                    NodeId = node.ToService(),
                    Product = CreateEswmProduct(product),
                    Operation = ProductUpdateOperation.InstallMandatory,
                    Versions = "offline"
                };

                return request;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// A null product maps to null, and an empty ChassisId maps to a null ChassisId, so only
        /// VIN is then sent.
        /// </summary>
        private static EswManagement.Services.Product CreateEswmProduct(Domains.ProductSoftwareDomain.Product product)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                if (product == null)
                {
                    return null;
                }

                return new EswManagement.Services.Product
                {
                    ChassisId = Domains.ProductSoftwareDomain.ChassisId.IsNullOrEmpty(product.ChassisId) ? null : new Services.Common.ChassisId
                    {
                        ChassisSeries = product.ChassisId.ChassisSeries,
                        ChassisNumber = product.ChassisId.ChassisNumber
                    },
                    VIN = product.VIN
                };
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        // Public because is the callback method for the service. Don't call directly!
        public void FileTransferStatus(FileTransferStatusResponse response)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // The status is handled on a thread-pool thread, so the service's call returns
                // without waiting for processing, and the caller's action runs on that pool
                // thread.
                lock (this.statusLock)
                {
                this.statusQueue = this.statusQueue.ContinueWith(_ =>
                {
                    try
                    {
                    // Sanity checks
                    if (response.Error != null)
                    {
                        // An Error on the response ends the transfer: the caller gets the error
                        // and the proxy is released, whatever phase was current.
                        var error = response.Error.ToDomain();
                        this.InvokeCallback(error);
                        DisposeCallback();
                        return;
                    }

                    // If both download and transfer in progress - only the transfer part matters
                    if (this.CurrentFileTransferStatus < Status.TransferInProgress)
                    {
                        // With the enum values 0 to 3 in declaration order, DownloadInProgress (0)
                        // and DownloadCompleted (1) land here, while TransferInProgress (2) and
                        // TransferCompleted (3) take the transfer branch.
                        this.ProcessDownloadStatus(response);
                    }
                    else
                    {
                        this.ProcessTransferStatus(response);
                    }
                    }
                    catch (Exception e)
                    {
                        // A status that cannot be processed ends the transfer as a failure would,
                        // since no caller sees an exception thrown on this pool thread.
                        Tracer.TraceException(e);
                        this.InvokeCallback(new Domains.ProductSoftwareDomain.Error { Description = e.Message, Source = e.Source });
                        DisposeCallback();
                    }
                }, TaskScheduler.Default);
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Handles download-phase statuses, notifying with null on progress or completion and with
        /// the domain error on failure.
        /// </summary>
        private void ProcessDownloadStatus(FileTransferStatusResponse response)
        {
            Tracer.TraceVerboseEntered();
            switch (response.DownloadStatus)
            {
                case EswManagement.Services.FileTransferStatus.InProgress:
                    this.CurrentFileTransferStatus = Status.DownloadInProgress;
                    this.Progress = response.DownloadProgress;
                    this.InvokeCallback(null);
                    break;
                case EswManagement.Services.FileTransferStatus.Completed:
                    this.CurrentFileTransferStatus = Status.DownloadCompleted;
                    this.Progress = response.DownloadProgress;
                    this.InvokeCallback(null);

                    // With copyToUsb true, a completed download notifies DownloadCompleted and
                    // then switches to TransferInProgress, so later statuses go to
                    // ProcessTransferStatus. With false, the callback is released here and the job
                    // ends.
                    if (this.transferIncluded)
                    {
                        this.CurrentFileTransferStatus = Status.TransferInProgress;
                    }
                    else
                    {
                        DisposeCallback();
                    }
                    break;
                case EswManagement.Services.FileTransferStatus.Failed:
                    this.InvokeCallback(response.Error.ToDomain() ?? new Domains.ProductSoftwareDomain.Error { Description = "File transfer failed." });
                    DisposeCallback();
                    break;
                // Cancelled and NotStarted change neither the state nor Progress and send no
                // notification; other unknown values throw.
                case EswManagement.Services.FileTransferStatus.Cancelled:
                case EswManagement.Services.FileTransferStatus.NotStarted:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles transfer-phase statuses the same way as the download handler, except that
        /// completion always ends the job.
        /// </summary>
        private void ProcessTransferStatus(FileTransferStatusResponse response)
        {
            Tracer.TraceVerboseEntered();
            switch (response.TransferStatus)
            {
                case EswManagement.Services.FileTransferStatus.InProgress:
                    this.CurrentFileTransferStatus = Status.TransferInProgress;
                    this.Progress = response.TransferProgress;
                    this.InvokeCallback(null);
                    break;
                case EswManagement.Services.FileTransferStatus.Completed:
                    this.CurrentFileTransferStatus = Status.TransferCompleted;
                    this.Progress = response.TransferProgress;
                    this.InvokeCallback(null);
                    // TransferCompleted is the last notification; releasing the callback clears
                    // the action, so later statuses reach no caller.
                    DisposeCallback();
                    break;
                case EswManagement.Services.FileTransferStatus.Failed:
                    this.InvokeCallback(response.Error.ToDomain() ?? new Domains.ProductSoftwareDomain.Error { Description = "File transfer failed." });
                    DisposeCallback();
                    break;
                case EswManagement.Services.FileTransferStatus.Cancelled:
                case EswManagement.Services.FileTransferStatus.NotStarted:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// A null error signals progress or success; callers read CurrentFileTransferStatus and
        /// Progress to see which.
        /// </summary>
        private void InvokeCallback(Domains.ProductSoftwareDomain.Error error)
        {
            Tracer.TraceVerboseEntered();
            if (this.callbackActionOnTransferFiles != null)
            {
                this.callbackActionOnTransferFiles(error);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void CheckDisposed()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
        }

        /// <summary>
        /// SuppressFinalize is called after Dispose(true), so the finalizer never runs a second
        /// time for a disposed instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            this.isDisposed = true;

            // The finalizer path stops here and leaves the proxy alone.
            if (!disposing)
            {
                return;
            }

            // Nothing to release when no transfer proxy is held.
            if (this.callbackProxy == null)
            {
                return;
            }

            DisposeCallback();
        }

        /// <summary>
        /// Clears the caller's action before disposing the proxy, so nothing reaches the caller
        /// once release has started; TransferFiles must set a fresh action for the next job.
        /// </summary>
        private void DisposeCallback()
        {
            this.callbackActionOnTransferFiles = null;
            this.callbackProxy?.Dispose();
            this.callbackProxy = null;
        }

        /// <summary>
        /// The declaration order is significant, because FileTransferStatus compares these values
        /// with less-than to pick a handler.
        /// </summary>
        public enum Status
        {
            DownloadInProgress,
            DownloadCompleted,
            TransferInProgress,
            TransferCompleted
        }

    }
}
