using System.Collections.Generic;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetRegisteredTracksResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetRegisteredTracksResponse
    {
        private List<string> trackNames;

        /// <summary>
        /// A list of subscribed track names.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "TrackNames")]
        public List<string> TrackNames
        {
            get { return this.trackNames; }
            set { this.trackNames = value; }
        }
    }
}
