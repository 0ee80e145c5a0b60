// Stand-in for the outside assembly SeldeVan.Fido.Agent.Gateway.Contract: the requests, responses and
// callback messages of the download agent gateway, only the members the suite sets and reads.
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SeldeVan.Fido.Agent.Gateway.Contract
{
    [DataContract(Namespace = Constants.Namespace)]
    public enum DownloadPriorities
    {
        [EnumMember] Automatic,
        [EnumMember] Manual
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class InitiateGroupDownloadRequest
    {
        [DataMember] public List<string> FilenameList { get; set; }
        [DataMember] public DownloadPriorities Priority { get; set; }
        [DataMember] public bool ReportFileProgress { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class InitiateGroupDownloadResponse
    {
        [DataMember] public string GroupDownloadID { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SubscribeToPendingDownloadProgressRequest
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public bool ReportFileProgress { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SubscribeToPendingDownloadProgressResponse
    {
        [DataMember] public int CurrentProgress { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ReportProgressRequest
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public int Progress { get; set; }
        [DataMember] public long Bandwidth { get; set; }
        [DataMember] public double EstimatedTimeLeftToCompleteDownload { get; set; }
        [DataMember] public long DownloadedFileSize { get; set; }
        [DataMember] public long TotalFileSize { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ReportFileProgressRequest
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public string Filename { get; set; }
        [DataMember] public int FileProgress { get; set; }
        [DataMember] public int GroupProgress { get; set; }
        [DataMember] public int AllFilesCount { get; set; }
        [DataMember] public int AwaitingFilesCount { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class FileDownloadWarningRequest
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public string Filename { get; set; }
        [DataMember] public string ErrorMessage { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GroupDownloadCompletedRequest
    {
        [DataMember] public string GroupDownloadID { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GroupDownloadFailedRequest
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public string ErrorMessage { get; set; }
        [DataMember] public string FailedFilename { get; set; }
    }

    [MessageContract]
    public class GetDownloadedFileRequest
    {
        [MessageHeader] public string GroupDownloadID { get; set; }
        [MessageHeader] public string Filename { get; set; }
    }

    /// <summary>The downloaded file, streamed.</summary>
    [MessageContract]
    public class GetDownloadedFileResponse
    {
        [MessageBodyMember] public Stream FileStream { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ConfirmDownloadFinishedRequest
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public string Filename { get; set; }
    }
}
