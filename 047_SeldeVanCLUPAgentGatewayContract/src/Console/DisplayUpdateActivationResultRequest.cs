using System;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// A DisplayUpdateActivationResultRequest represents an notification that is sent to the console to inform the user about the result of an activation process.
    /// </summary>
    [MessageContract(IsWrapped = true, WrapperName = "DisplayUpdateActivationResultRequest", WrapperNamespace = Constants.Namespace)]
    public class DisplayUpdateActivationResultRequest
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


        private bool success;

        /// <summary>
        /// Flag to indicate whether the activation was successful or not.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Success")]
        public bool Success
        {
            get { return this.success; }
            set { this.success = value; }
        }
    }
}
