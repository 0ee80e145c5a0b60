namespace SeldeVan.Waf.ApciDbUpdate.Services.Subscription
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using Baf.Utility.Tracing;

    /// <summary>
    /// Handle initiation of subscription to external events.
    /// </summary>
    internal class SubscriptionInitializer : ISubscriptionInitializer
    {
        private const int RetryInterval = 1000;

        private readonly ISubscriptionEvents subscriptionEvents;
        private readonly EventWaitHandle resubscribeWaitHandle = new EventWaitHandle(false, EventResetMode.AutoReset);

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionInitializer"/> class.
        /// </summary>
        /// <param name="subscriptionEvents">
        /// The subscription events.
        /// </param>
        public SubscriptionInitializer(ISubscriptionEvents subscriptionEvents)
        {
            this.subscriptionEvents = subscriptionEvents;
        }

        /// <summary>
        /// Initializes subscriptions.
        /// </summary>
        public void Initialize()
        {
            Tracer.TraceVerboseEntered();

            this.subscriptionEvents.Unsubscription += this.SubscriptionEventsUnsubscription;

            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += this.BackgroundWorkerDoWork;
            backgroundWorker.RunWorkerAsync();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles unsubscription from SubscriptionEvents.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="eventArgs">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void SubscriptionEventsUnsubscription(object sender, EventArgs eventArgs)
        {
            this.resubscribeWaitHandle.Set();
        }

        /// <summary>
        /// Handles DoWork for background worker.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="doWorkEventArgs">
        /// The <see cref="DoWorkEventArgs"/> instance containing the event data.
        /// </param>
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            while (true)
            {
                if (!this.subscriptionEvents.CoreUiExitSubscribed)
                {
                    try
                    {
                        this.subscriptionEvents.SubscribeCoreUiExit();
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceException(ex, "Unexpected error subscribing to CoreUiExit");
                    }
                }

                if (!this.subscriptionEvents.LoginLogoutSubscribed)
                {
                    try
                    {
                        this.subscriptionEvents.SubscribeLoginLogout();
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceException(ex, "Unexpected error subscribing to LoginLogout");
                    }
                }

                if (!this.subscriptionEvents.ProductStatusChangedSubscribed)
                {
                    try
                    {
                        this.subscriptionEvents.SubscribeProductStatusChanged();
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceException(ex, "Unexpected error subscribing to ProductStatusChanged");
                    }
                }

                this.resubscribeWaitHandle.WaitOne(RetryInterval);
            }            
        }
    }
}
