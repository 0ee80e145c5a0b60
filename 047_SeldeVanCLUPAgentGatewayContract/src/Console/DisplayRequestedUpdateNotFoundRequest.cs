using System;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// A DisplayRequestedUpdateNotFoundRequest represents an notification that is sent to the console to inform the user that a requested update was not found.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayRequestedUpdateNotFoundRequest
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
    }
}
