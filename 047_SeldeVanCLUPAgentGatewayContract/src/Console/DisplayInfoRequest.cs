using System;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// A DisplayInfoRequest represents an notification that is sent to the console to inform the user about info is available.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayInfoRequest
    {

        private DisplayInfoKindEnum kind;

        /// <summary>
        /// An enumeration representing the type of information available.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Kind")]
        public DisplayInfoKindEnum Kind
        {
            get { return this.kind; }
            set { this.kind = value; }
        }


        private bool silent;

        /// <summary>
        /// Indicates whether the user should be asked or not.
        /// If ture the information is shown in minimized window (but only if Kind is set to DownloadComplete).
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Silent")]
        public bool Silent
        {
            get { return this.silent; }
            set { this.silent = value; }
        }
    }
}
