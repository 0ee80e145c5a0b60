using System;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// A DisplayDownloadStartedRequest represents an notification that is sent to the console to inform the user about a download has been started.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayDownloadStartedRequest
    {

        private UpdateName update;

        /// <summary>
        /// A set of data about the started update.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Update")]
        public UpdateName Update
        {
            get { return this.update; }
            set { this.update = value; }
        }
    }
}
