using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetRegisteredTrackCountResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetRegisteredTrackCountResponse
    {
        private int trackCount;

        /// <summary>
        /// The numbers of subscribed tracks
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "TrackCount")]
        public int TrackCount
        {
            get { return this.trackCount; }
            set { this.trackCount = value; }
        }
    }
}
