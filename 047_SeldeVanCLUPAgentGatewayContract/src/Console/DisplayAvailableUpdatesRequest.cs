using System;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// A DisplayAvailableUpdatesRequest represents an notification that is sent to the console to inform the user about available updates.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class DisplayAvailableUpdatesRequest
    {

        private TrackList trackUpdates;

        /// <summary>
        /// A list of updates, grouped into tracks.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "TrackUpdates")]
        public TrackList TrackUpdates
        {
            get { return this.trackUpdates; }
            set { this.trackUpdates = value; }
        }


        private Nullable<DateTime> lastCheckForUpdates;

        /// <summary>
        /// Last time the check for updates feature was executed.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "LastCheckForUpdates")]
        public Nullable<DateTime> LastCheckForUpdates
        {
            get { return this.lastCheckForUpdates; }
            set { this.lastCheckForUpdates = value; }
        }
    }
}
