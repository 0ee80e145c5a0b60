namespace SeldeVan.Waf.ApciDbUpdate.Services.Subscription
{
    using System;
    using System.Diagnostics;
    using Core.Common.Infrastructure;
    using Core.Orchestration;
    using Core.Product;
    using Core.ProductService;
    using Core.Security;
    using Core.User;
    using Core.Wrappers;
    using Baf.Utility.Tracing;

    /// <summary>
    /// Handles subscriptions to external events.
    /// </summary>
    internal class SubscriptionEvents : ISubscriptionEvents
    {
        private bool loggedIn;
        private readonly IProcessWrapper processWrapper;
        private readonly IOrchestratorFacade orchestratorFacade;
        private readonly ICurrentUserManager currentUserManager;
        private readonly IProductDataRepository productDataRepository;
        private ISecurityServiceExtendedManager securityServiceExtendedManager;
        private IProductServiceStatusManager productServiceStatusManager;
        
        /// <summary>
        /// Raised when subscriptions to external events can not be handled and must be recreated.
        /// </summary>
        public event EventHandler Unsubscription;

        /// <summary>
        /// Gets or sets the indication if subscription for CoreUiExit have been created.
        /// </summary>
        public bool CoreUiExitSubscribed { get; set; }

        /// <summary>
        /// Gets or sets the indication if subscription for login/logout have been created.
        /// </summary>
        public bool LoginLogoutSubscribed { get; set; }

        /// <summary>
        /// Gets or sets the indication if subscription for product status changed have been created.
        /// </summary>
        public bool ProductStatusChangedSubscribed { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionEvents"/> class.
        /// </summary>
        /// <param name="processWrapper">
        /// The process wrapper.
        /// </param>
        /// <param name="orchestratorFacade">
        /// The orchestrator facade.
        /// </param>
        /// <param name="currentUserManager">
        /// The current user manager.
        /// </param>
        /// <param name="productDataRepository">
        /// The product data repository.
        /// </param>
        public SubscriptionEvents(
            IProcessWrapper processWrapper,
            IOrchestratorFacade orchestratorFacade,
            ICurrentUserManager currentUserManager,
            IProductDataRepository productDataRepository)
        {
            this.processWrapper = processWrapper;
            this.orchestratorFacade = orchestratorFacade;
            this.currentUserManager = currentUserManager;
            this.productDataRepository = productDataRepository;
        }

        /// <summary>
        /// Subscribes to CoreUiExit event.
        /// </summary>
        public void SubscribeCoreUiExit()
        {
            Process process = this.processWrapper.GetProcessesByName(Properties.Settings.Default.UiProcessName);

            if (process != null)
            {
                process.EnableRaisingEvents = true;
                process.Exited += this.ProcessExited;

                this.CoreUiExitSubscribed = true;
                Tracer.TraceInformation("Subscribed to CoreUiExit successful");
            }
            else
            {
                this.CoreUiExitSubscribed = false;
            }
        }

        /// <summary>
        /// Handles the process exited.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void ProcessExited(object sender, EventArgs e)
        {
            Tracer.TraceVerboseEntered();

            this.Stop();

            this.CoreUiExitSubscribed = false;
            Events.RaiseEvent(this, this.Unsubscription);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Subscribes to securityService.
        /// </summary>
        public void SubscribeLoginLogout()
        {
            Tracer.TraceVerboseEntered();

            bool subscribed;

            try
            {
                this.securityServiceExtendedManager = DependencyInjection.Resolve<ISecurityServiceExtendedManager>();
                subscribed = this.securityServiceExtendedManager.Subscribe();
            }
            catch (Exception ex)
            {
                this.LoginLogoutSubscribed = false;
                
                Tracer.TraceVerbose("Was not possible to subscribe securityService: {0}", ex.Message);

                Tracer.TraceVerboseLeaving();
                return;
            }

            if (subscribed)
            {
                this.securityServiceExtendedManager.LoginFinishedEventHandler += this.LoginFinishedEventHandler;
                this.securityServiceExtendedManager.LogoutEventHandler += this.LogoutEventHandler;
                this.securityServiceExtendedManager.ChannelFault += this.SecurityServiceExtendedManagerChannelFault;

                Tracer.TraceInformation("Subscribed to securityService successful");
            }
            else
            {
                Tracer.TraceVerbose("Was not possible to subscribe securityService");
            }

            this.LoginLogoutSubscribed = subscribed;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles security service extended manager channel fault situation.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="eventArgs">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void SecurityServiceExtendedManagerChannelFault(object sender, EventArgs eventArgs)
        {
            Tracer.TraceVerboseEntered();

            this.securityServiceExtendedManager.LoginFinishedEventHandler -= this.LoginFinishedEventHandler;
            this.securityServiceExtendedManager.LogoutEventHandler -= this.LogoutEventHandler;
            this.securityServiceExtendedManager.ChannelFault -= this.SecurityServiceExtendedManagerChannelFault;

            this.securityServiceExtendedManager.Dispose();
            this.securityServiceExtendedManager = null;

            this.LoginLogoutSubscribed = false;
            Events.RaiseEvent(this, this.Unsubscription);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles logout.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="LogoutEventArgs"/> instance containing the event data.
        /// </param>
        private void LogoutEventHandler(object sender, LogoutEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            this.StartSwapOnly();
            this.loggedIn = false;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles login finished.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="loginFinishedEventArgs">
        /// The login finished event args.
        /// </param>
        private void LoginFinishedEventHandler(object sender, LoginFinishedEventArgs loginFinishedEventArgs)
        {
            Tracer.TraceVerboseEntered();

            this.loggedIn = true;
            this.Start();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Subscribes to product status changed.
        /// </summary>
        public void SubscribeProductStatusChanged()
        {
            Tracer.TraceVerboseEntered();

            bool subscribed;

            try
            {
                this.productServiceStatusManager = DependencyInjection.Resolve<IProductServiceStatusManager>();
                subscribed = this.productServiceStatusManager.Subscribe();

            }
            catch (Exception ex)
            {
                this.ProductStatusChangedSubscribed = false;
                
                Tracer.TraceVerbose("Was not possible to subscribe productService: {0}", ex.Message);

                Tracer.TraceVerboseLeaving();
                return;
            }

            if (subscribed)
            {
                this.productServiceStatusManager.StatusChangedEventHandler += this.StatusChangedEventHandler;
                this.productServiceStatusManager.ChannelFault += this.ProductServiceStatusManagerChannelFault;

                Tracer.TraceInformation("Subscribed to productService successful");
            }
            else
            {
                Tracer.TraceVerbose("Was not possible to subscribe productService");
            }

            this.ProductStatusChangedSubscribed = subscribed;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles product service status manager channel fault situation.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="eventArgs">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void ProductServiceStatusManagerChannelFault(object sender, EventArgs eventArgs)
        {
            Tracer.TraceVerboseEntered();

            this.productServiceStatusManager.StatusChangedEventHandler -= this.StatusChangedEventHandler;
            this.productServiceStatusManager.ChannelFault -= this.ProductServiceStatusManagerChannelFault;

            this.productServiceStatusManager.Dispose();
            this.productServiceStatusManager = null;

            this.ProductStatusChangedSubscribed = false;
            Events.RaiseEvent(this, this.Unsubscription);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles product status changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="StatusChangedEventArgs"/> instance containing the event data.
        /// </param>
        private void StatusChangedEventHandler(object sender, StatusChangedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            
            this.StartSwapOnly();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Starts the orchestrators.
        /// </summary>
        private void Start()
        {
            if (!this.loggedIn || !this.LoginLogoutSubscribed)
            {
                return;
            }

            try
            {
                this.orchestratorFacade.GetApciOrchestrator().Start();
                this.orchestratorFacade.GetApciPlusOrchestrator().Start();
            }
            catch (Exception exc)
            {
                Tracer.TraceException(exc, "Failed to Start()");
            }
        }

        /// <summary>
        /// Starts the orchestrators swap only.
        /// </summary>
        private void StartSwapOnly()
        {
            if (!this.loggedIn || !this.LoginLogoutSubscribed)
            {
                return;
            }

            try
            {
                this.orchestratorFacade.GetApciOrchestrator().StartSwapOnly();
                this.orchestratorFacade.GetApciPlusOrchestrator().StartSwapOnly();
            }
            catch (Exception exc)
            {
                Tracer.TraceException(exc, "Failed to StartSwapOnly()");
            }
        }

        /// <summary>
        /// Stops the orchestrators.
        /// </summary>
        private void Stop()
        {
            try
            {
                this.orchestratorFacade.GetApciOrchestrator().Stop();
                this.orchestratorFacade.GetApciPlusOrchestrator().Stop();
            }
            catch (Exception exc)
            {
                Tracer.TraceException(exc, "Failed to Stop()");
            }
        }
    }
}
