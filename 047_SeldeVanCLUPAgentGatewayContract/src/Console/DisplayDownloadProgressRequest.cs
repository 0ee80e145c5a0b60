using System;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// A DisplayDownloadProgressRequest represents an notification that is sent to the console to inform the user about the current download progress.
    /// </summary>
    [MessageContract(IsWrapped = true, WrapperName = "DisplayDownloadProgressRequest", WrapperNamespace = Constants.Namespace)]
    public class DisplayDownloadProgressRequest
    {

        private int updateId;

        /// <summary>
        /// The downstream identifier of the update.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "UpdateId")]
        public int UpdateId
        {
            get { return this.updateId; }
            set { this.updateId = value; }
        }


        private string filename;

        /// <summary>
        /// The current downloading file.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Filename")]
        public string Filename
        {
            get { return this.filename; }
            set { this.filename = value; }
        }


        private int fileProgress;

        /// <summary>
        /// The current download progress of the current file.
        /// Indicated in percentage.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "FileProgress")]
        public int FileProgress
        {
            get { return this.fileProgress; }
            set { this.fileProgress = value; }
        }


        private int fileNo;

        /// <summary>
        /// The current file number, in the download ordinal.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "FileNo")]
        public int FileNo
        {
            get { return this.fileNo; }
            set { this.fileNo = value; }
        }


        private int groupProgress;

        /// <summary>
        /// The total download progress, for all files in the update.
        /// Indicated in percentage.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "GroupProgress")]
        public int GroupProgress
        {
            get { return this.groupProgress; }
            set { this.groupProgress = value; }
        }


        private DownloadStatusEnum status;

        /// <summary>
        /// The current status of the download.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Status")]
        public DownloadStatusEnum Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
    }
}
