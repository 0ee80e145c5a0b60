using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetRegisteredTracksRequest.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetRegisteredTracksRequest
    {
        private string applicationGroup;

        /// <summary>
        /// The application group for which to get registered tracks
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "ApplicationGroup")]
        public string ApplicationGroup
        {
            get { return this.applicationGroup; }
            set { this.applicationGroup = value; }
        }
    }
}
