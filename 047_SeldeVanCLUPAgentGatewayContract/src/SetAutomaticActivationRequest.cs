using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A SetAutomaticActivationRequest.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SetAutomaticActivationRequest
    {
        private bool selected;

        /// <summary>
        /// Configure for Automatic or Manual
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Selected")]
        public bool Selected
        {
            get { return this.selected; }
            set { this.selected = value; }
        }
    }
}
