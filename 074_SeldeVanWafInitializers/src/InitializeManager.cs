/*
 * Reads the initializerManager configuration section, merges class and service initializer modules
 * into one list, and runs each module whose InitializeMode matches a lifecycle event. Load fetches
 * the section and queues the OnStartup modules, while deserialization subscribes to
 * SecurityService callbacks and to the UI LoginFinished event. Login, logout and login-finished
 * notifications update three flags, and those flags decide which phases run. Modules for an event
 * are queued on the thread pool, so they run concurrently and in no fixed order; Dispose runs
 * OnShutdown modules synchronously and then drops the callback subscription.
 */
namespace SeldeVan.Waf.Initializers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading;
    using Baf.NetworkServices.SecurityService.DataContracts;
    using Baf.NetworkServices.SecurityService.ServiceContracts;
    using Baf.Utility.Interfaces.UiAction;
    using Baf.Utility.ServiceContracts.Helpers;
    using Baf.Utility.Tracing;
    using Baf.Utility.Utilities;
    using ConfigurationSections;
    using Proxies;

    /// <summary>
    /// Manages execution of all initializer modules specified in the Initializer section of the configuration file.
    /// </summary>
    public class InitializeManager : ConfigurationSection, ISecurityServiceCallback, IDisposable
    {
        private IServiceFactory serviceFactory;
        private IService<ISecurityService> securityService;
        private IUiActionControl uiActionControl;

        /// <summary>
        /// Null until Initializers first reads it; because it is internal, code in this assembly
        /// can assign it and bypass the configuration collections.
        /// </summary>
        internal List<IInitializerModule> initializers;
        /// <summary>
        /// Milliseconds OnLogout waits before asking SecurityService whether a user is still logged
        /// in; this is 550 unless the internal constructor receives another value.
        /// </summary>
        private readonly int sleepTimeOnLogout;

        /// <summary>
        /// Created on first use when none has been set; both SubscribeToCallbacks and
        /// SecurityService obtain their proxies from it.
        /// </summary>
        protected IServiceFactory ServiceFactory {
            get { return serviceFactory ??
                        (serviceFactory = new ServiceFactory()); }
            set { serviceFactory = value; }
        }

        /// <summary>
        /// BasicHttp proxy used only by IsLoggedInToSecurityService; it is created lazily unless
        /// supplied by the internal constructor.
        /// </summary>
        protected IService<ISecurityService> SecurityService {
            get { return securityService ??
                        (securityService = ServiceFactory.GetService<ISecurityService>(ServiceBindingType.BasicHttp, global::SeldeVan.Waf.Initializers.Properties.Settings.Default.BasicHttpBindingConfiguration)); }
        }

        /// <summary>
        /// Duplex proxy that carries callbacks into this object; it is replaced on each
        /// SubscribeToCallbacks call and set to null by Dispose.
        /// </summary>
        protected IService<ISecurityServiceExtended> SecurityServiceExtended { get; set; }

        protected IUiActionControl UiActionControl
        {
            get { return uiActionControl ??
                        (uiActionControl = new UiActionControl()); }
            set { uiActionControl = value; }
        }

        /// <summary>
        /// IsLoggedIn makes the OnLogin phase run once until OnLogout clears it, IsLoggedInComplete
        /// is set by the UI LoginFinished event, and IsConnectedToCentralSystems tracks online
        /// logins and disconnects. OnConnectedAndLoginFinished requires both of the last two.
        /// </summary>
        internal bool IsLoggedIn { get; set; }
        internal bool IsLoggedInComplete { get; set; }
        internal bool IsConnectedToCentralSystems { get; set; }

        #region Modules Collections

        /// <summary>
        /// Gets the collection of specified class initializers
        /// </summary>
        [ConfigurationProperty("classInitializers", IsRequired = false)]
        [ConfigurationCollection(typeof(ClassInitializerModule), AddItemName = "classInitializer")]
        public ClassInitializerModuleCollection ClassInitializers => (ClassInitializerModuleCollection)this["classInitializers"];

        /// <summary>
        /// Gets the collection of specified service initializers
        /// </summary>
        [ConfigurationProperty("serviceInitializers", IsRequired = false)]
        [ConfigurationCollection(typeof(ServiceInitializerModule), AddItemName = "serviceInitializer")]
        public ServiceInitializerModuleCollection ServiceInitializers => (ServiceInitializerModuleCollection)this["serviceInitializers"];

        /// <summary>
        /// Gets the collection of specified initializers
        /// </summary>
        public IList<IInitializerModule> Initializers
        {
            get
            {
                // Built once, with class initializers ahead of service initializers; later reads
                // return the same list.
                if (initializers == null)
                {
                    initializers = new List<IInitializerModule>();

                    initializers.AddRange(ClassInitializers.Cast<IInitializerModule>());
                    initializers.AddRange(ServiceInitializers.Cast<IInitializerModule>());
                }

                return initializers;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        protected InitializeManager()
        {
            sleepTimeOnLogout = 550;
        }

        /// <summary>
        /// Context constructor, used for testing only
        /// </summary>
        /// <param name="securityService">ISecurityService context</param>
        /// <param name="uiActionControl">IUiActionControl context</param>
        /// <param name="sleepTimeOnLogout">Thread sleep time on logout</param>
        internal InitializeManager(IService<ISecurityService> securityService, IUiActionControl uiActionControl, int sleepTimeOnLogout = 550)
        {
            // serviceFactory stays null here, so any later subscription builds a default
            // ServiceFactory.
            this.securityService = securityService;
            this.uiActionControl = uiActionControl;
            this.sleepTimeOnLogout = sleepTimeOnLogout;
        }

        #endregion

        #region ConfigurationSection

        /// <summary>
        /// Auto initialization - called after deserialization
        /// </summary>
        protected override void PostDeserialize()
        {
            Tracer.TraceVerboseEntered();

            // Base deserialization runs first, then callback subscription and UI event wiring.
            // SubscribeToCallbacks traces its own failures instead of throwing, so the section
            // still loads without callbacks.
            base.PostDeserialize();

            SubscribeToCallbacks();
            ListenToEvents();

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Destructor that always executes all shutdown initializers
        /// </summary>
        public void Dispose()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // Shutdown modules run one after another on the calling thread, unlike the
                // thread-pool dispatch in ExecuteInitializers, so all of them finish before the
                // channel is closed. ExecuteInitializer traces and swallows each module's failure.
                foreach (IInitializerModule initializer in Initializers.Where(i => i.InitializeMode == InitializeMode.OnShutdown))
                {
                    ExecuteInitializer(initializer);
                }

                // Null when no subscription was made or after an earlier Dispose; Unsubscribe is
                // sent while the channel is still open, and the proxy is closed afterwards.
                if (SecurityServiceExtended != null)
                {
                    SecurityServiceExtended.Proxy.Unsubscribe();
                    SecurityServiceExtended.Close();
                }
            }
            catch
            {
                // Destructors must not throw exception
            }
            finally
            {
                // Cleared even on failure, so a second Dispose skips the unsubscribe step but
                // still reruns the OnShutdown modules.
                SecurityServiceExtended = null;
                Tracer.TraceVerbose("Destroyed");
                Tracer.TraceVerboseLeaving();
            }
        }

        #endregion

        #region Static

        /// <summary>
        /// Loads the configuration and executes the configured initializers
        /// </summary>
        public static InitializeManager Load()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // GetSection deserializes the section, running PostDeserialize and its
                // subscription before the OnStartup modules are queued. If the section is missing,
                // the cast yields null and the next call throws; that exception, like any other,
                // is traced and Load returns null.
                InitializeManager initializeManager = (InitializeManager)ConfigurationManager.GetSection("initializerManager");
                initializeManager.ExecuteInitializers(InitializeMode.OnStartup);

                return initializeManager;
            }
            catch (Exception exception)
            {
                Tracer.TraceError("Invalid <initializerManager> configuration");
                Tracer.TraceException(exception);
                return null;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        #endregion

        #region ISecurityServiceCallback

        public void OnLogin(LoginCallbackResponse loginCallbackResponse)
        {
            Tracer.TraceVerboseEntered();

            if (!IsLoggedIn)
            {
                ExecuteInitializers(InitializeMode.OnLogin);
                IsLoggedIn = true;
            }

            // OnConnected runs on every online login, even a repeated one. For example, an offline
            // login after LoginFinished runs only OnLogin. A later online login then runs
            // OnConnected, and because both flags are now true it also runs
            // OnConnectedAndLoginFinished.
            if (loginCallbackResponse.OnlineLogin)
            {
                ExecuteInitializers(InitializeMode.OnConnected);
                IsConnectedToCentralSystems = true;
            }

            if (IsLoggedInComplete && IsConnectedToCentralSystems)
            {
                ExecuteInitializers(InitializeMode.OnConnectedAndLoginFinished);
            }

            Tracer.TraceVerboseLeaving();
        }

        public void OnLogout()
        {
            Tracer.TraceVerboseEntered();

            // OnDisconnected runs only when a connection was recorded, so repeated logouts do not
            // repeat it.
            if (IsConnectedToCentralSystems)
            {
                ExecuteInitializers(InitializeMode.OnDisconnected);
                IsConnectedToCentralSystems = false;
            }

            
            // After the wait, the OnLogout phase runs and both login flags reset only if
            // GetCurrentUserId returns a null or empty id; otherwise the user still counts as
            // logged in. An exception from that proxy call propagates out of OnLogout.
            Thread.Sleep(sleepTimeOnLogout);
            if (!IsLoggedInToSecurityService())
            {
                ExecuteInitializers(InitializeMode.OnLogout);
                IsLoggedIn = false;
                IsLoggedInComplete = false;
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// These ISecurityServiceCallback members take no action; login completion is taken from
        /// the UI LoginFinished event handled by the private OnLoginFinished overload.
        /// </summary>
        public void OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse)
        {
        }

        public void OnCookieTimeout()
        {
        }

        public void OnLoginFinished(LoginFinishedResult result)
        {
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Detaches the handler before closing so the broken proxy can no longer reach this method,
        /// then subscribes with a fresh proxy. If that attempt fails, the failure is only traced
        /// and no Faulted handler is attached.
        /// </summary>
        private void OnFaulted()
        {
            Tracer.TraceVerbose("SecurityService callback channel broke, restoring it...");

            SecurityServiceExtended.Faulted -= OnFaulted;
            SecurityServiceExtended.Close();

            SubscribeToCallbacks();
        }

        /// <summary>
        /// Handler for UiActionControl.LoginFinished. It runs OnConnectedAndLoginFinished here when
        /// an online login came first, while OnLogin covers the case where LoginFinished came
        /// first.
        /// </summary>
        private void OnLoginFinished(bool applicationStarting)
        {
            Tracer.TraceVerboseEntered();

            IsLoggedInComplete = true;

            ExecuteInitializers(InitializeMode.OnLoginFinished);

            if (IsConnectedToCentralSystems)
            {
                ExecuteInitializers(InitializeMode.OnConnectedAndLoginFinished);
            }

            Tracer.TraceVerboseLeaving();
        }

        private void SubscribeToCallbacks()
        {
            SubscribeToCallbacks(ServiceFactory);
        }

        private void SubscribeToCallbacks(IServiceFactory factory)
        {
            Tracer.TraceVerboseEntered();

            if (factory == null)
            {
                throw new ArgumentNullException("factory");
            }

            try
            {
                // Wrapping this object in the InstanceContext routes the service's callbacks to
                // the ISecurityServiceCallback methods of this class; ServiceFactory.CreateBinding
                // may turn the NetNamedPipe type into NetTcp depending on a setting.
                InstanceContext callback = new InstanceContext(this);
                SecurityServiceExtended = factory.GetService<ISecurityServiceExtended>(ServiceBindingType.NetNamedPipe, global::SeldeVan.Waf.Initializers.Properties.Settings.Default.NetNamedPipeBindingConfiguration, callback);

                // Faulted is hooked only after a successful subscription, so a rejected
                // subscription is never retried automatically.
                bool isSubscribed = SecurityServiceExtended.Proxy.Subscribe();

                if (!isSubscribed)
                {
                    Tracer.TraceWarning("Not possible to register callbacks from SecurityService.");
                }
                else
                {
                    Tracer.TraceVerbose("Successfully subscribed to callbacks from SecurityService.");
                    SecurityServiceExtended.Faulted += OnFaulted;
                }
            }
            catch (EndpointNotFoundException endpointNotFoundException)
            {
                // Neither catch rethrows, so a failed subscription leaves this manager working
                // without SecurityService callbacks.
                Tracer.TraceError("No endpoint to SecurityService - is the service running and correctly configured?");
                Tracer.TraceWarning("Not possible to register callbacks from SecurityService.");
                Tracer.TraceException(endpointNotFoundException);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceVerboseLeaving();
        }

        internal void ListenToEvents()
        {
            Tracer.TraceVerboseEntered();

            // Each call adds the handler again, so calling ListenToEvents twice would handle every
            // LoginFinished event twice.
            UiActionControl.LoginFinished += OnLoginFinished;

            Tracer.TraceVerboseLeaving();
        }

        internal void ExecuteInitializers(InitializeMode initializeMode)
        {
            Tracer.TraceInformation(string.Format("-- Executing {0} initiliazers --", initializeMode));

            // The filter is lazy, so matching happens only as the overload below enumerates the
            // modules.
            ExecuteInitializers(Initializers.Where(i => i.InitializeMode == initializeMode));
        }

        internal void ExecuteInitializers(IEnumerable<IInitializerModule> initializers)
        {
            Tracer.TraceVerboseEntered();

            if (initializers == null)
            {
                throw new ArgumentNullException("initializers");
            }

            foreach (IInitializerModule initializer in initializers)
            {
                try
                {
                    // Each module is queued with itself as the state argument, so this method
                    // returns before any module runs and a later phase may start before an earlier
                    // one finishes. This catch covers only queuing failures, and
                    // ExecuteInitializer handles failures during execution.
                    ThreadPool.QueueUserWorkItem(o => ExecuteInitializer((IInitializerModule)o), initializer);          
                }
                catch
                {
                    Tracer.TraceError(string.Format("Initializer '{0}' thread failed", initializer.Alias));
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        internal void ExecuteInitializer(IInitializerModule initializer)
        {
            Tracer.TraceVerboseEntered();

            if (initializer == null)
            {
                throw new ArgumentNullException("initializer");
            }

            try
            {
                // Every exception from Execute is swallowed after tracing the alias, because on a
                // pool thread it would otherwise be unhandled.
                initializer.Execute();
            }
            catch
            {
                Tracer.TraceError(string.Format("Initializer '{0}' failed to execute", initializer.Alias));
            }

            Tracer.TraceVerboseLeaving();
        }

        private bool IsLoggedInToSecurityService()
        {
            UserIdRequest userIdRequest = new UserIdRequest();
            UserIdResponse userIdResponse = SecurityService.Proxy.GetCurrentUserId(userIdRequest);
            // A null or empty UserId means no user is logged in.
            return !string.IsNullOrEmpty(userIdResponse.UserId);
        }

        #endregion
    }
}
