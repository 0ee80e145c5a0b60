namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Service response of BO execution status
    /// </summary>
    public class IswFileTransferStatus : ErrorContainer
    {
        /// <summary>
        /// Initializes new creation of <see cref="IswFileTransferStatus"/> class
        /// </summary>
        public IswFileTransferStatus()
            : base()
        {
            TransferStatus = FileTransferStatus.NotStarted;
            DownloadStatus = FileTransferStatus.NotStarted;
        }

        /// <summary>
        /// eswmid interface Warrior to Business Orchestrator
        /// </summary>
        public string EswmId { get; set; }

        /// <summary>
        /// This interface for Business Orchestrator to tell PsRequestId to others, which is used in my case.
        /// </summary>
        public string PsRequestId { get; set; }

        /// <summary>
        /// File download operation progress status (0-100)
        /// </summary>
        public int DownloadProgress { get; set; }

        /// <summary>
        /// A status of the File download operation for getting the latest software files. A response to the WAF about the status of the request. It indicates whether the downloads are done, still running, started or failed.
        /// </summary>
        public FileTransferStatus DownloadStatus { get; set; }

        /// <summary>
        /// File transfer progress/ status (0-100). Examples: 0 File transfer not requested, 30 Selected files for transfer being read from the file repository, 40 File transfer request started, 60 Files now being flashed, 100 files are successfully updated
        /// </summary>
        public int TransferProgress { get; set; }

        /// <summary>
        /// A status of the File update operation through ECU flash or copying files to the service server depending on the type of operation. A response to the WAF about the state of the request
        /// </summary>
        public FileTransferStatus TransferStatus { get; set; }

        /// <summary>
        /// The action that takes place, if it returns Success, the node are expected to be up and running
        /// </summary>
        public TransferType TransferType { get; set; }
    }
}
