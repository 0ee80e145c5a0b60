/*
 * Coordinates ISW software downloads and their onward transfer, keeping each transfer's progress
 * in an IswFileTransferStatus held by the cache service. TransferIswFiles starts the download
 * through the ISW management proxy with a progress callback and caches a status entry for the
 * returned id. That callback copies progress into the cached entry for its id. For Ethernet, once
 * an update shows the download completed, it starts the product service transfer, whose own
 * callbacks then fill in the transfer fields. Cancellation and status queries read the same cached
 * objects, and the remaining methods pass straight through to the ISW management proxy.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    public class SoftwareDownloadService : ISoftwareDownloadService
    {
        private readonly IIswManagementProxy iswManagementProxy;

        private readonly IProductServiceProxy productServiceProxy;

        private readonly ICacheService cacheService;

        public SoftwareDownloadService(IIswManagementProxy iswManagementProxy, IProductServiceProxy productServiceProxy, ICacheService cacheService)
        {
            this.iswManagementProxy = iswManagementProxy;
            this.productServiceProxy = productServiceProxy;
            this.cacheService = cacheService;
        }

        public ErrorContainer CancelIswFileTransfer(string eswmId)
        {
            // A null, empty or uncached id is reported as a BusinessOrchestratorException rather
            // than a lookup failure.
            if (string.IsNullOrEmpty(eswmId) || !cacheService.PsIswFileTransfersStatus.ContainsKey(eswmId))
            {
                throw new BusinessOrchestratorException("Invalid ESM Id.");
            }

            var transferStatus = cacheService.PsIswFileTransfersStatus[eswmId];

            // The phase decides which side is cancelled. Before the download completes, the ISW
            // management proxy cancels; after it, only a pending product service transfer can be
            // cancelled. Example: Ethernet with DownloadStatus Completed and TransferStatus
            // InProgress cancels through the product service proxy.
            if (IsTransferIswFilesForEswmCompleted(transferStatus.TransferType, transferStatus))
            {
                // For USB, reaching this branch already means both phases completed, so USB always
                // throws here.
                if (transferStatus.TransferType == TransferType.Usb || transferStatus.TransferStatus == FileTransferStatus.Completed)
                {
                    throw new BusinessOrchestratorException("The transfer has already completed.");
                }

                productServiceProxy.CancelIswFileTransfer(eswmId);
            }
            else
            {
                iswManagementProxy.CancelIswFileTransfer(eswmId);
            }

            // The cached object is changed in place, so later GetIswFileTransferStatus calls
            // report Cancelled with zero progress.
            transferStatus.DownloadStatus = FileTransferStatus.Cancelled;
            transferStatus.DownloadProgress = 0;
            transferStatus.TransferStatus = FileTransferStatus.Cancelled;
            transferStatus.TransferProgress = 0;

            return new ErrorContainer();
        }

        public IswFileTransferStatus GetIswFileTransferStatus(string eswmId)
        {
            if (string.IsNullOrEmpty(eswmId) || !cacheService.PsIswFileTransfersStatus.ContainsKey(eswmId))
            {
                throw new BusinessOrchestratorException("Invalid ESM Id.");
            }

            // Returns the cached object itself, whose fields keep changing as callbacks arrive.
            return cacheService.PsIswFileTransfersStatus[eswmId];
        }

        public IswAvailableProductUpdates GetIswProductUpdates(NodeId nodeId, ProductUpdateOperation operation, Product product, string versions)
        {
            return iswManagementProxy.GetIswProductUpdates(nodeId, operation, product, versions);
        }

        public StoredIswProductUpdates GetStoredIswProductUpdates(Product product)
        {
            return iswManagementProxy.GetStoredIswProductUpdates(product);
        }

        public ErrorContainer ReportIswProductUpdates(string eswmId, ResultDetails resultDetails, string versions)
        {
            // Always returns a new ErrorContainer, and exceptions from the proxy propagate.
            iswManagementProxy.ReportIswProductUpdates(eswmId, resultDetails, versions);
            return new ErrorContainer();
        }

        public ErrorContainer TransferIswFiles(string eswmId, NodeId nodeId, string targetPath, TransferType transferType)
        {
            // The progress callback is built before the call and closes over the original id,
            // node, path and transfer type.
            var newEswmId = iswManagementProxy.TransferIswFiles(eswmId, targetPath, transferType, TransferIswFilesProgress(eswmId, nodeId, targetPath, transferType));
            // The new entry starts with the download in progress, and its transfer fields stay at
            // their defaults until progress callbacks arrive.
            cacheService.AddProductServiceTaskIdForIswId(
                newEswmId,
                new IswFileTransferStatus
                {
                    EswmId = newEswmId,
                    DownloadStatus = FileTransferStatus.InProgress,
                    TransferType = transferType,
                });

            return new ErrorContainer();
        }

        internal void TransferIswFilesForEthernet(string eswmId, NodeId nodeId, string targetPath)
        {
            var iswFiles = iswManagementProxy.GetIswFiles(eswmId);
            // The progress and completion callbacks passed here write TransferProgress and the
            // final TransferStatus into the same cached entry.
            var psRequestId = productServiceProxy.TransferIswFilesAsync(eswmId, iswFiles, targetPath, nodeId, PsTransferIswFilesAsyncProgress(eswmId), PsCompleteTransferStatus(eswmId));

            // The entry must already exist, because the dictionary indexer throws
            // KeyNotFoundException otherwise.
            var transferStatus = cacheService.PsIswFileTransfersStatus[eswmId];
            transferStatus.PsRequestId = psRequestId;
            transferStatus.TransferStatus = FileTransferStatus.InProgress;
        }

        internal Action<IswFileTransferStatus> TransferIswFilesProgress(string eswmId, NodeId nodeId, string targetPath, TransferType transferType)
        {
            Tracer.TraceVerboseEnteredTM(nameof(SoftwareDownloadService), nameof(TransferIswFilesProgress));
            return iswFileTransferStatus =>
            {
                var currentTransferStatus = cacheService.PsIswFileTransfersStatus[eswmId];
                // Error is copied before the check, so an update without an error clears one
                // stored earlier.
                currentTransferStatus.Error = iswFileTransferStatus.Error;
                if (currentTransferStatus.Error != null)
                {
                    // On error both phases are marked Error with zero progress, and the callback
                    // returns before any Ethernet transfer can start.
                    currentTransferStatus.DownloadProgress = 0;
                    currentTransferStatus.DownloadStatus = FileTransferStatus.Error;
                    currentTransferStatus.TransferProgress = 0;
                    currentTransferStatus.TransferStatus = FileTransferStatus.Error;
                    Tracer.TraceVerboseLeavingTM(nameof(SoftwareDownloadService), nameof(TransferIswFilesProgress));

                    return;
                }

                currentTransferStatus.DownloadProgress = iswFileTransferStatus.DownloadProgress;
                currentTransferStatus.DownloadStatus = iswFileTransferStatus.DownloadStatus;
                currentTransferStatus.TransferStatus = iswFileTransferStatus.TransferStatus;
                currentTransferStatus.TransferProgress = iswFileTransferStatus.TransferProgress;

                Tracer.TraceVerboseTM(nameof(SoftwareDownloadService), nameof(TransferIswFilesProgress),
                    "DownloadProgress:{0}, DownloadStatus:{1}, TransferStatus:{2}, TransferProgress:{3}", currentTransferStatus.DownloadProgress, currentTransferStatus.DownloadStatus, currentTransferStatus.TransferStatus, currentTransferStatus.TransferProgress);

                // Only Ethernet transfers continue through the product service. For USB, the ISW
                // management updates carry both phases.
                if (transferType == TransferType.Ethernet && IsTransferIswFilesForEswmCompleted(transferType, currentTransferStatus))
                {
                    this.TransferIswFilesForEthernet(eswmId, nodeId, targetPath);
                }

                Tracer.TraceVerboseLeavingTM(nameof(SoftwareDownloadService), nameof(TransferIswFilesProgress));
            };
        }

        internal bool IsTransferIswFilesForEswmCompleted(TransferType transferType, IswFileTransferStatus transferStatus)
        {
            // USB counts as complete only when download and transfer are both Completed, while any
            // other type needs only the download Completed.
            if (transferType == TransferType.Usb)
            {
                return transferStatus.DownloadStatus == FileTransferStatus.Completed && transferStatus.TransferStatus == FileTransferStatus.Completed;
            }

            return transferStatus.DownloadStatus == FileTransferStatus.Completed;
        }

        internal Action<int> PsTransferIswFilesAsyncProgress(string eswmId)
        {
            return transferProgress =>
            {
                // Only the progress number changes, and the status stays as it is until the
                // completion callback runs.
                cacheService.PsIswFileTransfersStatus[eswmId].TransferProgress = transferProgress;
            };
        }

        internal Action<ErrorContainer> PsCompleteTransferStatus(string eswmId)
        {
            return errorContainer =>
            {
                var transferStatus = cacheService.PsIswFileTransfersStatus[eswmId];
                // On error the transfer progress keeps its last value. On success it is forced to
                // 100 with status Completed.
                if (errorContainer.Error != null)
                {
                    transferStatus.TransferStatus = FileTransferStatus.Error;
                    transferStatus.Error = errorContainer.Error;
                    return;
                }

                transferStatus.TransferProgress = 100;
                transferStatus.TransferStatus = FileTransferStatus.Completed;
            };
        }
    }
}
