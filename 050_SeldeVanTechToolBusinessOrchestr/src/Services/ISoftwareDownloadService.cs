/*
 * Declares the service for ISW file transfers and product updates. Operations that act return an
 * ErrorContainer, while queries return their result types. Unlike the proxy, TransferIswFiles
 * takes a NodeId and no progress callback, and GetIswFileTransferStatus lets callers poll a
 * transfer by eswmId.
 */
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    public interface ISoftwareDownloadService
    {
        ErrorContainer CancelIswFileTransfer(string eswmId);
        IswFileTransferStatus GetIswFileTransferStatus(string eswmId);
        IswAvailableProductUpdates GetIswProductUpdates(NodeId nodeId, ProductUpdateOperation operation, Product product, string versions);
        StoredIswProductUpdates GetStoredIswProductUpdates(Product product);
        ErrorContainer ReportIswProductUpdates(string eswmId, ResultDetails resultDetails, string versions);
        ErrorContainer TransferIswFiles(string eswmId, NodeId nodeId, string targetPath, TransferType transferType);
    }
}
