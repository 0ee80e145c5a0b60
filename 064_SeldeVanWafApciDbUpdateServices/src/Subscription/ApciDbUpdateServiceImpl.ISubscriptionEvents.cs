using System;

namespace SeldeVan.Waf.ApciDbUpdate.Services.Subscription
{
    /// <summary>
    /// Defines different subscriptions to the gateway events.
    /// </summary>
    internal interface ISubscriptionEvents
    {
        /// <summary>
        /// Event that triggers after unsubscription.
        /// </summary>
        event EventHandler Unsubscription;

        /// <summary>
        /// Gets a value indicating whether the core Ui exit event is subscribed.
        /// </summary>
        bool CoreUiExitSubscribed { get; }

        /// <summary>
        /// Gets a value indicating whether the login logout event is subscribed.
        /// </summary>
        bool LoginLogoutSubscribed { get; }

        /// <summary>
        /// Gets a value indicating whether the product status event is subscribed.
        /// </summary>
        bool ProductStatusChangedSubscribed { get; }

        /// <summary>
        /// Subscribes to core ui exit events.
        /// </summary>
        void SubscribeCoreUiExit();

        /// <summary>
        /// Subscribes to login logout events.
        /// </summary>
        void SubscribeLoginLogout();

        /// <summary>
        /// Subscribes to product status changed events.
        /// </summary>
        void SubscribeProductStatusChanged();
    }
}
