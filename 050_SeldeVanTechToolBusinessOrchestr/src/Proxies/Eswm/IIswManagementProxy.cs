/*
 * Declares the proxy for ISW files and product updates, mostly keyed by an eswmId string. It
 * lists, transfers and cancels files, and it queries, fetches stored and reports product updates.
 */
using System.Collections.Generic;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm
{
    public interface IIswManagementProxy
    {
        void CancelIswFileTransfer(string eswmId);
        IEnumerable<string> GetIswFiles(string eswmId);
        IswAvailableProductUpdates GetIswProductUpdates(NodeId nodeId, ProductUpdateOperation operation, Product product, string versions);
        StoredIswProductUpdates GetStoredIswProductUpdates(Product product);
        void ReportIswProductUpdates(string eswmId, ResultDetails resultDetails, string versions);
        /// <summary>
        /// The callback receives IswFileTransferStatus values as progress is reported.
        /// </summary>
        string TransferIswFiles(string eswmId, string targetPath, TransferType transferType, System.Action<IswFileTransferStatus> actionToCallWhenProgress);
    }
}
