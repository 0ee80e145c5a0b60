// The suite's own contract assembly SeldeVan.Waf.ServiceContract.BusinessOrchestrator, declared by no part: the WCF contracts of the
// business orchestrator services (ISW software download, ECU lock wake-up, FLD readout), as 050 serves them and
// 083 calls them.
using System.ServiceModel;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;

namespace SeldeVan.Waf.ServiceContract.BusinessOrchestrator
{
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IIswDownloadService
    {
        [OperationContract] CancelFileTransferResponse CancelFileTransfer(CancelFileTransferRequest cancelFileTransferRequest);
        [OperationContract] FileTransferStatusResponse GetFileTransferStatus(FileTransferStatusRequest fileTransferStatusRequest);
        [OperationContract] ProductUpdatesResponse GetProductUpdates(ProductUpdatesRequest productUpdatesRequest);
        [OperationContract] StoredProductUpdatesResponse GetLocalStoredProductUpdates(StoredProductUpdatesRequest storedProductUpdatesRequest);
        [OperationContract] ReportProductUpdateResponse ReportProductUpdates(ReportProductUpdateRequest reportProductupdateRequest);
        [OperationContract] TransferFilesResponse TransferFiles(TransferFilesRequest transferFilesRequest);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IUpdateProductNodeService
    {
        [OperationContract] void WakeUp();
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IFldReadoutService
    {
        [OperationContract] StartFldReadoutResponse StartFldReadout(StartFldReadoutRequest request);
    }

    public static class Constants
    {
        public const string Namespace = "http://SeldeVan/Waf/BusinessOrchestrator";
    }
}
