using System.Collections.Generic;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    /// <summary>
    /// Manages a cache system.
    /// </summary>
    public interface ICacheService
    {
        /// <summary>
        /// A read-only representation of a cache of iswFileTransfersStatus.
        /// </summary>
        /// <remarks>
        /// This collection allows the constant monitoring of the status of iswFileTransfers. That is, the constant monitoring of the calls
        /// to the method <see cref="ISoftwareDownloadService.TransferIswFiles"/> for the iswFileTransfers.
        /// </remarks>
        IReadOnlyDictionary<string, IswFileTransferStatus> PsIswFileTransfersStatus { get; }

        /// <summary>
        /// Adds the iswFileTransfer information to a collection to monitor the status of the file transfer.
        /// </summary>
        /// <param name="eswmId"> The Esw Management unique Id for the nodes. </param>
        /// <param name="iswFileTransferStatus"> The IswFileTransfer to cache. </param>
        /// <remarks>
        /// This method is used as part of the mechanism that allows the constant monitoring of the status of iswFileTransfers. This method caches
        /// the iswFileTransfers for further usage. Those iswFileTransfers are identified by a given 'eswmId' according to the call to the method
        /// <see cref="ISoftwareDownloadService.TransferIswFiles"/>.
        /// 
        /// It does not validate if the given 'eswmId' currently exists as a key in the collection of iswFileTransferIds. In case it exists already, it
        /// just updates the transferStatus.
        /// </remarks>
        void AddProductServiceTaskIdForIswId(string eswmId, IswFileTransferStatus iswFileTransferStatus);

        /// <summary>
        /// Removes the iswFileTransfer information for a given 'eswmId' from the collection of monitored file transfers.
        /// </summary>
        /// <param name="eswmId"> The Esw Management unique Id for the nodes. </param>
        /// <remarks>
        /// This method is used as part of the mechanism that allows the constant monitoring of the status of iswFileTransfers. This method removes the
        /// iswFileTransfer information for a given 'eswmId' from the collection of cached iswFileTransfers. This way, when the method <see cref="ISoftwareDownloadService.GetIswFileTransferStatus"/>
        /// is called, further information about an iswFileTransfer for such 'eswmId' will be asked to ProductService.
        /// 
        /// It does not validate if the given 'eswmId' currently exists as a key in the collection of iswFileTransfers.
        /// </remarks>
        void RemoveProductServiceTaskIdForIswId(string eswmId);
    }
}
