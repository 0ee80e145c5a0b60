// The suite's own data contracts of the APCI database update services (SeldeVan.Waf.ApciDbUpdate.Services):
// requests, responses and status, with the enum vocabulary of the engine (063) and the client (062).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ApciDbUpdate.Services
{
    [DataContract(Namespace = Constants.Namespace)]
    public enum ProcessStep
    {
        [EnumMember] Idle,
        [EnumMember] RequestInProgress,
        [EnumMember] DownloadInProgress,
        [EnumMember] InstallInProgress,
        [EnumMember] ReadyForSwap,
        [EnumMember] SwapInProgress
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum UpdateResultType
    {
        [EnumMember] UpdateSuccess,
        [EnumMember] AlreadyUpToDate,
        [EnumMember] PartlyUpdated,
        [EnumMember] Failure
    }

    [DataContract(Namespace = Constants.Namespace)]
    public enum CentralSystemFaults
    {
        [EnumMember] ApciUnsupportedDb = 600,
        [EnumMember] CommunicationError = 601,
        [EnumMember] DataError = 602,
        [EnumMember] DefaultError = 603,
        [EnumMember] UnsupportedCallerVersion = 604
    }

    /// <summary>Result of an APCI patch install, as the engine (063) reads it.</summary>
    [DataContract(Namespace = Constants.Namespace)]
    public enum ApciUpdateResult
    {
        [EnumMember] Success,
        [EnumMember] PatchFailed,
        [EnumMember] NoDiskSpace,
        [EnumMember] UnknownError
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProcessProgress
    {
        [DataMember] public int Progress { get; set; }
        [DataMember] public int CurrentPatchIndex { get; set; }
        [DataMember] public int TotalPatches { get; set; }
        [DataMember] public bool IsForcedUpdate { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdateError
    {
        [DataMember] public int Code { get; set; }
        [DataMember] public string Message { get; set; }
        [DataMember] public CentralSystemFaults? CentralSystemFault { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UpdateResult
    {
        [DataMember] public DateTime ResultDateTime { get; set; }
        [DataMember] public UpdateError UpdateError { get; set; }
        [DataMember] public UpdateResultType UpdateResultType { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DbUpdateStatus
    {
        [DataMember] public ProcessStep ApciProcessStep { get; set; }
        [DataMember] public ProcessStep ApciPlusProcessStep { get; set; }
        [DataMember] public UpdateResult LastApciUpdateResult { get; set; }
        [DataMember] public UpdateResult LastApciPlusUpdateResult { get; set; }
        [DataMember] public ProcessProgress ApciInstallProgress { get; set; }
        [DataMember] public ProcessProgress ApciPlusDownloadProgress { get; set; }
        [DataMember] public ProcessProgress ApciPlusInstallProgress { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetDbUpdateStatusRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetDbUpdateStatusResponse
    {
        [DataMember] public DbUpdateStatus DbUpdateStatus { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StartDbUpdateRequest
    {
        [DataMember] public bool IsForcedUpdate { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class StartDbUpdateResponse
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetApciDbPathRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class GetApciDbPathResponse
    {
        [DataMember] public string DtRDatabasePath { get; set; }
        [DataMember] public string OtdDatabasePath { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class RegisterUpdatesRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class RegisterUpdatesResponse
    {
        [DataMember] public bool Succeeded { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UnRegisterUpdatesRequest
    {
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class UnRegisterUpdatesResponse
    {
        [DataMember] public bool Succeeded { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class InstallProgress
    {
        [DataMember] public ApciUpdateResult? ApciUpdateResult { get; set; }
        [DataMember] public int CurrentPatchIndex { get; set; }
        [DataMember] public int ProgressPercentage { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class InitiateGroupDownloadRequest
    {
        [DataMember] public IList<string> Files { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public int ClientId { get; set; }
        [DataMember] public string AppName { get; set; }
        [DataMember] public string AppVersion { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class SubscribeToPendingDownloadProgressRequest
    {
        [DataMember] public string GroupDownloadId { get; set; }
        [DataMember] public string UserId { get; set; }
        [DataMember] public int ClientId { get; set; }
        [DataMember] public string AppName { get; set; }
        [DataMember] public string AppVersion { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DownloadWarning
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public string Filename { get; set; }
        [DataMember] public string ErrorMessage { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DownloadProgress
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public int Progress { get; set; }
        [DataMember] public float Bandwidth { get; set; }
        [DataMember] public int EstimatedTimeLeftToCompleteDownload { get; set; }
        [DataMember] public float DownloadedFileSize { get; set; }
        [DataMember] public float TotalFileSize { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class FileDownloadProgress
    {
        [DataMember] public string GroupDownloadID { get; set; }
        [DataMember] public string Filename { get; set; }
        [DataMember] public int FileProgress { get; set; }
        [DataMember] public int GroupProgress { get; set; }
        [DataMember] public int AllFilesCount { get; set; }
        [DataMember] public int AwaitingFilesCount { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class DownloadResult
    {
        [DataMember] public string GroupDownloadId { get; set; }
        [DataMember] public bool Success { get; set; }
        [DataMember] public string ErrorMessage { get; set; }
        [DataMember] public string FailedFileName { get; set; }
    }
}
