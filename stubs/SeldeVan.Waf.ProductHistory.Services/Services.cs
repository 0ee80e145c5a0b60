// Stand-in for the outside assembly SeldeVan.Waf.ProductHistory.Services: the WCF contracts of the product
// history (session log) service: reader, writer and event service, and the notifier callback.
// Only the operations the suite calls, shaped from its callers (059, 069, 076, 079, 080, 081, 082, 083).
using System.ServiceModel;

namespace SeldeVan.Waf.ProductHistory.Services
{
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IProductHistoryReaderService
    {
        [OperationContract] GetCurrentSessionResponse GetCurrentSession(GetCurrentSessionRequest request);
        [OperationContract] GetProductInfoResponse GetProductInfo(GetProductInfoRequest request);
        [OperationContract] GetProductSessionsResponse GetProductSessions(GetProductSessionsRequest request);
        [OperationContract] SearchSessionsResponse SearchSessions(SearchSessionsRequest request);
        [OperationContract] GetSessionResponse GetSession(GetSessionRequest request);
        [OperationContract] GetSessionInfoResponse GetSessionInfo(GetSessionInfoRequest request);
        [OperationContract] GetRecentWorkOrdersResponse GetRecentWorkOrders(GetRecentWorkOrdersRequest request);
        [OperationContract] GetTaskListResponse GetTaskList(GetTaskListRequest request);
        [OperationContract] GetLatestEcuReadOutTaskResponse GetLatestEcuReadOutTask(GetLatestEcuReadOutTaskRequest request);
        [OperationContract] GetTaskDetailsDtcReadoutResponse GetTaskDetailsDtcReadout(GetTaskDetailsDtcReadoutRequest request);
        [OperationContract] GetTaskDetailsOperationResponse GetTaskDetailsOperation(GetTaskDetailsOperationRequest request);
        [OperationContract] GetTaskDetailsDtcCleanUpResponse GetTaskDetailsDtcCleanUp(GetTaskDetailsDtcCleanUpRequest request);
        [OperationContract] GetTaskDetailsNodesResponse GetTaskDetailsNodes(GetTaskDetailsNodesRequest request);
        [OperationContract] GetTaskDetailsWorkOrderNoteResponse GetTaskDetailsWorkOrderNote(GetTaskDetailsWorkOrderNoteRequest request);
        [OperationContract] GetTaskDetailsVdaMismatchResponse GetTaskDetailsVdaMismatch(GetTaskDetailsVdaMismatchRequest request);
        [OperationContract] GetTaskDetailsSymptomResponse GetTaskDetailsSymptom(GetTaskDetailsSymptomRequest request);
        [OperationContract] GetTaskDetailsStoredParameterItemsResponse GetTaskDetailsStoredParameterItems(GetTaskDetailsStoredParameterItemsRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IProductHistoryWriterService
    {
        /// <summary>Takes an <see cref="UpdateSessionRequest"/> or one of its kinds (note, work order number,
        /// parameter programming, stored parameters).</summary>
        [OperationContract] UpdateSessionResponse UpdateProductSession(UpdateSessionRequest request);
        [OperationContract] ExportSessionResponse ExportSession(ExportSessionRequest request);
        [OperationContract] ExportReplayResponse ExportReplay(ExportReplayRequest request);
        [OperationContract] ImportSessionResponse ImportSession(ImportSessionRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(IProductHistoryNotifierClient))]
    public interface IProductHistoryEventService
    {
        [OperationContract] RegisterNotifierCallbackResponse RegisterNotifierCallback(RegisterNotifierCallbackRequest request);
        [OperationContract] CancelNotifierCallbackResponse CancelNotifierCallback(CancelNotifierCallbackRequest request);
    }

    /// <summary>The callback the event service calls on a registered client.</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IProductHistoryNotifierClient
    {
        [OperationContract(IsOneWay = true)] void NotifyUpdate(UpdateNotification update);
    }

    /// <summary>Lets the event service check that a registered client is still there.</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IKeepAlive
    {
    }

    internal static class Constants
    {
        public const string Namespace = "http://SeldeVan/Waf/ProductHistory";
    }
}
