// The suite's own WCF contracts of the APCI database update (SeldeVan.Waf.ApciDbUpdate.Services), which no
// part of the repository declares: written from their callers (062, 063, 083) and their implementation (064).
using System.ServiceModel;

namespace SeldeVan.Waf.ApciDbUpdate.Services
{
    internal static class Constants
    {
        public const string Namespace = "http://SeldeVan/Waf/ApciDbUpdate";
    }

    /// <summary>Status of the APCI and APCI+ database updates, and the start of an update.</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IApciDbUpdateService
    {
        [OperationContract]
        GetDbUpdateStatusResponse GetDbUpdateStatus(GetDbUpdateStatusRequest request);

        [OperationContract]
        StartDbUpdateResponse StartDbUpdate(StartDbUpdateRequest request);

        [OperationContract]
        GetApciDbPathResponse GetApciDbPath(GetApciDbPathRequest request);
    }

    /// <summary>Subscription to the status of the database updates.</summary>
    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(IApciDbUpdateCallbackClient))]
    public interface IApciDbUpdateCallbackService
    {
        [OperationContract]
        RegisterUpdatesResponse RegisterUpdates(RegisterUpdatesRequest request);

        [OperationContract]
        UnRegisterUpdatesResponse UnRegisterUpdates(UnRegisterUpdatesRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IApciDbUpdateCallbackClient
    {
        [OperationContract(IsOneWay = true)]
        void DbUpdateStatusUpdated(DbUpdateStatus dbUpdateStatus);
    }

    /// <summary>Install of the APCI patches into an APCI database (run by the service host).</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IApciDbUpdateApciInstallService
    {
        [OperationContract]
        void DoUpdate(string databasePath, string patchesPath);

        [OperationContract]
        InstallProgress GetInstallProgress();

        [OperationContract]
        void Stop();
    }

    /// <summary>Download of files through the download agent, with progress reported back.</summary>
    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(IApciDbUpdateFileDownloadClient))]
    public interface IApciDbUpdateFileDownloadService
    {
        [OperationContract]
        string InitiateGroupDownload(InitiateGroupDownloadRequest request);

        [OperationContract]
        int SubscribeToPendingDownloadProgress(SubscribeToPendingDownloadProgressRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IApciDbUpdateFileDownloadClient
    {
        [OperationContract(IsOneWay = true)]
        void DownloadWarning(DownloadWarning downloadWarning);

        [OperationContract(IsOneWay = true)]
        void DownloadProgress(DownloadProgress downloadProgress);

        [OperationContract(IsOneWay = true)]
        void FileDownloadProgress(FileDownloadProgress fileDownloadProgress);

        [OperationContract(IsOneWay = true)]
        void DownloadFinished(DownloadResult downloadResult);
    }
}
