// Stand-in for the outside assembly SeldeVan.Waf.ProductHistory.Services: requests and responses of the
// product history services, only the members the suite sets and reads.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ProductHistory.Services
{
    [DataContract(Namespace = Constants.Namespace)]
    public class Error
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Request
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string ServiceId { get; set; }
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Response
    {
        [DataMember] public bool IsSuccess { get; set; }
        [DataMember] public Error Error { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    [KnownType(typeof(AddNoteRequest))]
    [KnownType(typeof(UpdateWorkOrderNoRequest))]
    [KnownType(typeof(AddParameterProgrammingRequest))]
    [KnownType(typeof(AddStoredParameterRequest))]
    public class UpdateSessionRequest : Request { }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdateSessionResponse : Response { }

    [DataContract(Namespace = Constants.Namespace)]
    public class AddNoteRequest : UpdateSessionRequest
    {
        [DataMember] public string Title { get; set; }
        [DataMember] public string Text { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdateWorkOrderNoRequest : UpdateSessionRequest
    {
        [DataMember] public string WorkOrderNo { get; set; }
        [DataMember] public Note Note { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class AddParameterProgrammingRequest : UpdateSessionRequest
    {
        [DataMember] public Guid OperationId { get; set; }
        [DataMember] public string CommercialPartNo { get; set; }
        [DataMember] public string ParameterName { get; set; }
        [DataMember] public string ValueBefore { get; set; }
        [DataMember] public string ValueAfter { get; set; }
        [DataMember] public bool IsWritingSuccessful { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class AddStoredParameterRequest : UpdateSessionRequest
    {
        [DataMember] public DateTime TimeStamp { get; set; }
        [DataMember] public List<StoredParameterItem> StoredParameterItems { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCurrentSessionRequest : Request { }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetCurrentSessionResponse : Response
    {
        [DataMember] public ProductSession Session { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductInfoRequest : Request { }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductInfoResponse : Response
    {
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductSessionsRequest : Request
    {
        [DataMember] public int PageIndex { get; set; }
        [DataMember] public int PageSize { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetProductSessionsResponse : Response
    {
        [DataMember] public List<ProductSession> ProductSessions { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SearchSessionsRequest : Request
    {
        [DataMember] public DateTime StartDate { get; set; }
        [DataMember] public DateTime EndDate { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SearchSessionsResponse : Response
    {
        [DataMember] public List<ProductSession> ProductSessions { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetSessionRequest : Request
    {
        [DataMember] public Guid SessionId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetSessionResponse : Response
    {
        [DataMember] public ProductSession Session { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    [Flags]
    public enum SessionProperties
    {
        [EnumMember] None = 0,
        [EnumMember] UserInformation = 1,
        [EnumMember] ClientInformation = 2,
        [EnumMember] Operations = 4
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetSessionInfoRequest : Request
    {
        [DataMember] public Guid SessionId { get; set; }
        [DataMember] public SessionProperties ChildPropertiesToLoad { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetSessionInfoResponse : Response
    {
        [DataMember] public UserInfo UserInformation { get; set; }
        [DataMember] public ClientInfo ClientInformation { get; set; }
        [DataMember] public List<Operation> Operations { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetRecentWorkOrdersRequest : Request { }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetRecentWorkOrdersResponse : Response
    {
        [DataMember] public List<RecentWorkOrder> WorkOrders { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskListRequest : Request
    {
        [DataMember] public string LanguageCode { get; set; }
        [DataMember] public DateTime? LastKnownTimeStamp { get; set; }
        [DataMember] public Guid? TaskId { get; set; }
        [DataMember] public TaskTypes? TaskType { get; set; }
        [DataMember] public bool CurrentSession { get; set; }
        [DataMember] public DateTime? FirstTime { get; set; }
        [DataMember] public DateTime? LastTime { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskListResponse : Response
    {
        [DataMember] public List<TaskData> TaskDataList { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetLatestEcuReadOutTaskRequest : Request { }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetLatestEcuReadOutTaskResponse : Response
    {
        [DataMember] public TaskData TaskData { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsDtcReadoutRequest : Request
    {
        [DataMember] public Guid DtcReadOutId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsDtcReadoutResponse : Response
    {
        [DataMember] public DtcReadOut TaskDetailsDtcReadOut { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsOperationRequest : Request
    {
        [DataMember] public Guid OperationId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsOperationResponse : Response
    {
        [DataMember] public Operation TaskDetailsOperation { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsDtcCleanUpRequest : Request
    {
        [DataMember] public Guid DtcCleanUpId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsDtcCleanUpResponse : Response
    {
        [DataMember] public DtcCleanUp TaskDetailsDtcCleanUp { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsNodesRequest : Request
    {
        [DataMember] public Guid SessionId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsNodesResponse : Response
    {
        [DataMember] public List<Node> TaskDetailsNodes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsWorkOrderNoteRequest : Request
    {
        [DataMember] public Guid NoteId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsWorkOrderNoteResponse : Response
    {
        [DataMember] public Note TaskDetailsWorkOrderNote { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsVdaMismatchRequest : Request
    {
        [DataMember] public Guid SessionId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsVdaMismatchResponse : Response
    {
        [DataMember] public List<Note> TaskDetailsVdaMismatch { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsSymptomRequest : Request
    {
        [DataMember] public Guid SymptomId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsSymptomResponse : Response
    {
        [DataMember] public Symptom TaskDetailsSymptom { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsStoredParameterItemsRequest : Request
    {
        [DataMember] public Guid StoredParameterId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetTaskDetailsStoredParameterItemsResponse : Response
    {
        [DataMember] public List<StoredParameterItemRecord> TaskDetailsStoredParameterItems { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ExportSessionRequest : Request
    {
        [DataMember] public List<Guid> SessionIds { get; set; }
        [DataMember] public bool ExportToSingleFile { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ExportStatus
    {
        [DataMember] public string FileName { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ExportSessionResponse : Response
    {
        [DataMember] public List<ExportStatus> ExportResult { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ExportReplayRequest : Request
    {
        [DataMember] public Guid[] SessionIds { get; set; }
        [DataMember] public string ReplayFilesPath { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ExportReplayResponse : Response
    {
        [DataMember] public List<ExportStatus> ExportResult { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ImportSessionRequest : Request
    {
        [DataMember] public List<string> ImportFiles { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ImportSessionResult
    {
        [DataMember] public Error Error { get; set; }
        [DataMember] public ProductSession Session { get; set; }
        [DataMember] public Product Product { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ImportSessionResponse : Response
    {
        [DataMember] public List<ImportSessionResult> Results { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class RegisterNotifierCallbackRequest : Request { }

    [DataContract(Namespace = Constants.Namespace)]
    public class RegisterNotifierCallbackResponse : Response
    {
        [DataMember] public Guid NotifierCallbackId { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelNotifierCallbackRequest : Request
    {
        [DataMember] public List<Guid> NotifierCallbacks { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CancelNotifierCallbackResponse : Response { }
}
