/*
 * Declares the disposable product service proxy. It reads cached product information by product id
 * or chassis id and reads parameters into an FldReadout. It also starts and cancels ISW file
 * transfers and raises ProductUpdated.
 */
using System;
using System.Collections.Generic;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService
{
    public delegate void ProductUpdateEventHandler(object sender, ProductUpdateEventArgs eventArgs);

    public interface IProductServiceProxy : IDisposable
    {
        event ProductUpdateEventHandler ProductUpdated;

        Product GetCachedProductInformation(string productId);
        Product GetCachedProductInformation(ChassisId chassisId);
        FldReadout ReadProductParameters(string groupFilterId, string productId);
        /// <summary>
        /// Takes two callbacks: an int on progress, then the final IswFileTransferStatus on
        /// completion.
        /// </summary>
        string TransferIswFilesAsync(string eswmId, IEnumerable<string> files, string targetPath, NodeId nodeId, Action<int> actionToCallWhenProgress, Action<IswFileTransferStatus> actionToCallWhenComplete);
        void CancelIswFileTransfer(string eswmId);
    }
}
