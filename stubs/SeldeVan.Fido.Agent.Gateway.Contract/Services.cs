// Stand-in for the outside assembly SeldeVan.Fido.Agent.Gateway.Contract: the WCF contracts of the file
// download (Fido) agent gateway: the download service with its progress callback, and the file provider
// that hands out downloaded files. Only the operations the suite calls, shaped from its callers (063, 064).
using System.ServiceModel;

namespace SeldeVan.Fido.Agent.Gateway.Contract
{
    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(IDownloadServiceClientContract))]
    public interface IDownloadServiceAgentContract
    {
        [OperationContract] InitiateGroupDownloadResponse InitiateGroupDownload(InitiateGroupDownloadRequest request);
        [OperationContract] SubscribeToPendingDownloadProgressResponse SubscribeToPendingDownloadProgress(SubscribeToPendingDownloadProgressRequest request);
    }

    /// <summary>The callback through which the agent reports a group download.</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IDownloadServiceClientContract
    {
        [OperationContract(IsOneWay = true)] void ReportProgress(ReportProgressRequest request);
        [OperationContract(IsOneWay = true)] void ReportFileProgress(ReportFileProgressRequest request);
        [OperationContract(IsOneWay = true)] void FileDownloadWarning(FileDownloadWarningRequest request);
        [OperationContract(IsOneWay = true)] void GroupDownloadCompleted(GroupDownloadCompletedRequest request);
        [OperationContract(IsOneWay = true)] void GroupDownloadFailed(GroupDownloadFailedRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IFileProviderContract
    {
        [OperationContract] GetDownloadedFileResponse GetDownloadedFile(GetDownloadedFileRequest request);
        [OperationContract] void ConfirmDownloadFinished(ConfirmDownloadFinishedRequest request);
    }

    internal static class Constants
    {
        public const string Namespace = "http://seldevan.com/fido/agent/gateway";
    }
}
