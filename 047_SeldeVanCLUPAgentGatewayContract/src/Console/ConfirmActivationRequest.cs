using System;
using System.Linq;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// A request that is sent to the console to retrieve confirmation from the user.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ConfirmActivationRequest
    {

        private UpdateName update;

        /// <summary>
        /// A set of data about the update. 
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Update")]
        public UpdateName Update
        {
            get { return this.update; }
            set { this.update = value; }
        }
    }
}
