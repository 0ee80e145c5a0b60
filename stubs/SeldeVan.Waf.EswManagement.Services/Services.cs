// Stand-in for the outside assembly SeldeVan.Waf.EswManagement.Services: the WCF contracts of the ESW
// (electronic software) management service and its callbacks. Only the operations the suite calls,
// shaped from its callers (050, 059, 076, 079, 082, 083).
using System.ServiceModel;

namespace SeldeVan.Waf.EswManagement.Services
{
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IESWManagement
    {
        [OperationContract] CommercialPartNumberResponse GetCommercialPartNumber(CommercialPartNumberRequest request);
        [OperationContract] ReportParametersResponse ReportParameterChanges(ReportParametersRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IESWManagementExtended
    {
        [OperationContract] GetProductIdentificationResponse GetProductIdentification(GetProductIdentificationRequest request);
        [OperationContract] UpdatesResponse GetUpdates(UpdatesRequest request);
        [OperationContract] IsRMIProductResponse IsRMIProduct(IsRMIProductRequest request);
        [OperationContract] StoredSoftwareResponse GetStoredSoftware(StoredSoftwareRequest request);
        [OperationContract] RecallRemoteSoftwareDownloadResponse RecallRemoteSoftwareDownload(RecallRemoteSoftwareDownloadRequest request);
        [OperationContract] UpdateLockedNodesInformationResponse UpdateLockedNodesInformation(UpdateLockedNodesInformationRequest request);
    }

    /// <summary>The administration contract; download progress comes back on the callback.</summary>
    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(IESWManagementExtendedCallback))]
    public interface IESWManagementAdmin : IESWManagementExtended
    {
        [OperationContract] SoftwareStatusResponse GetSoftwareStatus(SoftwareStatusRequest request);
        [OperationContract] DownloadSoftwareResponse DownloadSoftware(DownloadSoftwareRequest request);
        [OperationContract] CancelResponse Cancel(CancelRequest request);
        [OperationContract] void SendAllReports();
        [OperationContract] KitInfoResponse GetKitInformation(KitInfoRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IESWManagementExtendedCallback
    {
        [OperationContract(IsOneWay = true)] void DownloadProgress(DownloadStatusResponse response);
        [OperationContract(IsOneWay = true)] void UpdatesResult(UpdatesResponse response);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IESWManagementProductUpdate
    {
        [OperationContract] IswFilesResponse GetIswFiles(IswFilesRequest request);
        [OperationContract] ProductUpdatesResponse GetProductUpdates(ProductUpdatesRequest request);
        [OperationContract] StoredProductUpdatesResponse GetStoredProductUpdates(StoredProductUpdatesRequest request);
        [OperationContract] ReportProductUpdateResponse ReportProductUpdates(ReportProductUpdateRequest request);
        [OperationContract] CancelFileTransferResponse CancelFileTransfer(CancelFileTransferRequest request);
    }

    /// <summary>The product update contract with file transfer; progress comes back on the callback.</summary>
    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(IESWManagementProductUpdateCallback))]
    public interface IESWManagementProductUpdateExtended : IESWManagementProductUpdate
    {
        [OperationContract] TransferFilesResponse TransferFiles(TransferFilesRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IESWManagementProductUpdateCallback
    {
        [OperationContract(IsOneWay = true)] void FileTransferStatus(FileTransferStatusResponse response);
    }

    internal static class Constants
    {
        public const string Namespace = "http://SeldeVan/Waf/EswManagement";
    }
}
