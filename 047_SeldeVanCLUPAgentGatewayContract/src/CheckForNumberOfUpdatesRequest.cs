/*
 * Request message naming one track; IsWrapped = false puts TrackName directly in the SOAP body
 * without a wrapper element.
 */
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A CheckForNumberOfUpdatesRequest.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class CheckForNumberOfUpdatesRequest
    {

        /// <summary>
        /// No check on null or empty track names here.
        /// </summary>
        private string trackName;

        [MessageBodyMember(Namespace = Constants.Namespace, Name = "TrackName")]
        public string TrackName
        {
            get { return this.trackName; }
            set { this.trackName = value; }
        }
    }
}
