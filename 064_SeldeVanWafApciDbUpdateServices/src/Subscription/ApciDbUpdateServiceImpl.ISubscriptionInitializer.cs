namespace SeldeVan.Waf.ApciDbUpdate.Services.Subscription
{
    /// <summary>
    /// Defines different subscriptions to the gateway events.
    /// </summary>
    internal interface ISubscriptionInitializer
    {
        /// <summary>
        /// Initialize initial subscriptions to events based on the initial conditions.
        /// </summary>
        void Initialize();
    }
}
