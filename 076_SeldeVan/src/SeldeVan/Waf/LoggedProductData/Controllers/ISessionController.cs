using SeldeVan.Waf.LoggedProductData.Common;
using SeldeVan.Waf.LoggedProductData.Services;

namespace SeldeVan.Waf.LoggedProductData.Controllers
{
    /// <summary>
    /// Controller in LPD topology.
    /// Responsible to handle session states with regards to some of the ubiquitous language describes in the domain documentation.
    /// </summary>
    public interface ISessionController
    {
        /// <summary>
        /// The application is subscribing to state (of ongoing readout, not the application) changes via this property.
        /// </summary>
        SubscribableStatus SubscribableStatus { get; }

        /// <summary>
        /// If true there is a readout ongoing. False otherwise.
        /// Thread safe regarding to SubscribableStatus.ONGOING &lt;-&gt; SubscribableStatus.NOTONGOING
        /// transfer and this property.
        /// </summary>
        bool OngoingReadoutIsRunning { get; }

        /// <summary>
        /// Cancel the readout that is started by BeginReadout().
        /// Is guarantueed to do its job to the best of its abilities. Not guarantueed to avoid exceptions
        /// in underlying sub routines.
        /// 
        /// Blocks UI, however the user is made aware of progress.
        /// 
        /// Regardless if anything has been done or not, the callback call will be done. (no SubscribableStatus change).
        /// </summary>
        void CancelReadout();

        /// <summary>
        /// Request readout from server.
        /// If not already ongoing SubscribableStatus will change to ONGOING.
        /// Parameter callback is responsible to set SubscribableStatus to NOTONGOING.
        /// </summary>
        /// <param name="request">the readout request</param>
        StartDataReadoutResponse BeginReadout(Services.DataReadoutRequest request);
    }
}
