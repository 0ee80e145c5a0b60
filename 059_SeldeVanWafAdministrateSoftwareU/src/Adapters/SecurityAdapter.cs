/*
 * Tracks whether the device is connected to the network and whether it is online, and reports
 * changes through two events. Two nullable flags hold the last known values. Null means unknown,
 * and in that case IsOnline or IsConnected query the service over BasicHttp and cache the answer.
 * Duplex NetNamedPipe proxies subscribe this instance to login and connectivity callbacks, which
 * overwrite the flags and raise the events. When either proxy faults, CreateCallBack rebuilds both
 * proxies and resets the flags to unknown, and a single lock guards the flags and the proxies
 * throughout.
 */
using System;

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Proxies;
using ConnectivityResponse = SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts.ConnectivityResponse;
using OnlineAndConnectedRequest = SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.OnlineAndConnectedRequest;
using ConnectivityRequest = SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts.ConnectivityRequest;
using ConnectionStateChanged = SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts.ConnectionStateChanged;
using CookieRefreshResponse = SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.CookieRefreshResponse;
using IConnectivityService = SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts.IConnectivityService;
using IConnectivityServiceCallback = SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts.IConnectivityServiceCallback;
using IConnectivityServiceExtended = SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts.IConnectivityServiceExtended;
using ISecurityService = SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService;
using ISecurityServiceCallback = SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityServiceCallback;
using ISecurityServiceExtended = SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityServiceExtended;
using LoginCallbackResponse = SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.LoginCallbackResponse;
using LoginFinishedResult = SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.LoginFinishedResult;
using ConnectivityState = SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts.ConnectionState;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    /// <summary>
    /// <see langword="class"/> implementing functionality related to connection and login status.
    /// </summary>
    public class SecurityAdapter : ISecurityAdapter, ISecurityServiceCallback, IConnectivityServiceCallback
    {
        /// <summary>
        /// Guards both flags and both proxy fields. IsOnline and IsConnected also hold it during
        /// their service calls, so concurrent first reads wait for one another instead of querying
        /// in parallel.
        /// </summary>
        private readonly object lockThis = new object();

        /// <summary>
        /// Null means unknown. It starts null, and is reset to null after a proxy fault or by a
        /// connectivity callback whose state is neither Connected nor Disconnected. The next
        /// IsOnline call then asks the service.
        /// </summary>
        private bool? isOnline;
        /// <summary>
        /// Null until the first IsConnected query or connectivity callback, and null again after a
        /// proxy fault.
        /// </summary>
        private bool? isConnected;

        /// <summary>
        /// Duplex proxies that deliver callbacks to this instance. CreateCallBack replaces them
        /// when either one faults, and Dispose releases them.
        /// </summary>
        private Proxy<ISecurityServiceExtended> callbackSecurityProxy;
        private Proxy<IConnectivityServiceExtended> callbackConnectivityProxy;

        /// <summary>
        /// Set once by Dispose(bool) whatever its argument. CheckDisposed reads it at the start of
        /// public methods and callbacks.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Constructor opening a callback proxy to the security services.
        /// </summary>
        public SecurityAdapter()
        {
            // The connections open during construction, so callbacks can arrive before anyone
            // subscribes to the events. Those changes still update the flags.
            this.CreateCallBack();
        }

        /// <summary>
        /// Also serves as the Faulted handler for both proxies, so a fault on either one rebuilds
        /// both connections.
        /// </summary>
        private void CreateCallBack()
        {
            Tracer.TraceVerboseEntered();

            lock (lockThis)
            {
                // Resetting the flag makes the next IsOnline read query the service instead of
                // trusting a value held from before the rebuild.
                if (this.callbackSecurityProxy is object)
                {
                    this.isOnline = null;

                    // The handler is detached before disposal so the old proxy can no longer call
                    // back into this method.
                    this.callbackSecurityProxy.Faulted -= this.CreateCallBack;
                    this.callbackSecurityProxy.Dispose();
                    this.callbackSecurityProxy = null;
                }

                if (this.callbackConnectivityProxy is object)
                {
                    this.isConnected = null;

                    this.callbackConnectivityProxy.Faulted -= this.CreateCallBack;
                    this.callbackConnectivityProxy.Dispose();
                    this.callbackConnectivityProxy = null;
                }

                // This instance is passed as the callback target of both new NetNamedPipe proxies.
                this.callbackSecurityProxy = new Proxy<ISecurityServiceExtended>(BindingType.NetNamedPipe, this, TimeSpan.MaxValue);
                this.callbackConnectivityProxy = new Proxy<IConnectivityServiceExtended>(BindingType.NetNamedPipe, this, TimeSpan.MaxValue);

                this.callbackSecurityProxy.Execute(s => s.Subscribe(), true);
                this.callbackConnectivityProxy.Execute(s => s.Subscribe(), true);

                // The Faulted handlers are attached last. Any later fault reruns this method,
                // which detaches them again before replacing the proxies.
                this.callbackSecurityProxy.Faulted += this.CreateCallBack;
                this.callbackConnectivityProxy.Faulted += this.CreateCallBack;
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Check if this device is logged into server or EDS services.
        /// </summary>
        /// <returns>True: if this device is logged in. false: if this device is not login to online, but it is connected to network</returns>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        public bool IsOnline()
        {
            this.CheckDisposed();

            lock (lockThis)
            {
                // The service is queried only while the value is unknown. Otherwise the last value
                // from a callback or an earlier query is returned.
                if (!this.isOnline.HasValue)
                {
                    using (var proxy = new ServiceExecutor())
                    {
                        proxy.Register<ISecurityService>(
                            s => this.isOnline = s.IsOnlineAndConnected(new OnlineAndConnectedRequest()).IsOnlineAndConnected,
                            BindingType.BasicHttp)
                            .Execute();
                    }
                }

                // If the query leaves the flag null, reading Value throws
                // InvalidOperationException.
                Tracer.TraceInformation("Is Online: '{0}'.", this.isOnline.Value);
                return this.isOnline.Value;
            }
        }

        /// <summary>
        /// Check if this device is connected to network or not.
        /// </summary>
        /// <returns>True: if this device is connected to network. False: if this device is not connected to network</returns>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        public bool IsConnected()
        {
            this.CheckDisposed();

            lock (lockThis)
            {
                if (!this.isConnected.HasValue)
                {
                    using (var proxy = new ServiceExecutor())
                    {
                        ConnectivityResponse connectivityResponse = null;

                        // The response is captured in a local and unpacked after Execute.
                        // HasConnectivity then stays cached until a callback or a fault changes
                        // it.
                        proxy.Register<IConnectivityService>(
                            s => connectivityResponse = s.GetConnectivity(new ConnectivityRequest()),
                            BindingType.BasicHttp)
                            .Execute();
                        this.isConnected = connectivityResponse.HasConnectivity;
                    }
                }

                Tracer.TraceInformation("Is Connected: '{0}'.", this.isConnected.Value);
                return this.isConnected.Value;
            }
        }

        /// <summary>
        /// Subscribe to connection status changed
        /// </summary>
        public event Action<bool> OnConnectionChanged;

        /// <summary>
        /// Subscribe to login status changed
        /// </summary>
        public event Action<bool> OnLoginChanged;

        /// <summary>
        /// Unused callback method.
        /// </summary>
        /// <param name="cookieRefreshResponse"></param>
        public void OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse)
        {
        }

        /// <summary>
        /// Unused callback method.
        /// </summary>
        public void OnCookieTimeout()
        {
        }

        /// <summary>
        /// Get callback when login occur
        /// </summary>
        /// <param name="loginCallbackResponse"></param>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        public void OnLogin(LoginCallbackResponse loginCallbackResponse)
        {
            this.CheckDisposed();
            Tracer.TraceVerboseEntered();

            bool? online;
            lock (lockThis)
            {
                // OnlineLogin overwrites the cached online value whatever it held before.
                this.isOnline = loginCallbackResponse.OnlineLogin;
                online = this.isOnline;
            }

            Tracer.TraceInformation("Is Online: '{0}'.", online);

            // The event is raised after the lock is released, so handlers do not run while holding
            // lockThis.
            this.OnLoginChanged?.Invoke(online.Value);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Get callback when logout occur
        /// </summary>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        public void OnLogout()
        {
            this.CheckDisposed();
            Tracer.TraceVerboseEntered();

            lock (lockThis)
            {
                // Logout marks the device offline.
                this.isOnline = false;
            }

            // The event is raised after the lock is released, as in OnLogin.
            this.OnLoginChanged?.Invoke(false);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Unused callback method.
        /// </summary>
        /// <param name="result"></param>
        public void OnLoginFinished(LoginFinishedResult result)
        {
        }

        /// <summary>
        /// Get callback when connection change
        /// </summary>
        /// <param name="connectionStateChanged"></param>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        public void OnConnectivityChanged(ConnectionStateChanged connectionStateChanged)
        {
            this.CheckDisposed();
            Tracer.TraceVerboseEntered();

            bool? connected;
            lock (lockThis)
            {
                // Network presence is taken directly from the callback, while the online flag is
                // derived from the connection state below.
                this.isConnected = connectionStateChanged.CurrentlyHavingNetworkConnection;
                connected = this.isConnected;

                // Connected gives true and Disconnected gives false. Any other state leaves the
                // online flag unknown, so the next IsOnline call asks the service.
                if (connectionStateChanged.CurrentState == ConnectivityState.Connected)
                {
                    this.isOnline = true;
                }
                else if (connectionStateChanged.CurrentState == ConnectivityState.Disconnected)
                {
                    this.isOnline = false;
                }
                else
                {
                    this.isOnline = null;
                }
            }

            Tracer.TraceInformation("Is Connected: '{0}'.", connected);
            Tracer.TraceInformation("Current connectionstate: '{0}'", connectionStateChanged.CurrentState);

            // Handlers receive the network-connection value, not the online value, and they run
            // outside the lock.
            this.OnConnectionChanged?.Invoke(connected.Value);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Called by public members and callbacks alike, so a callback arriving after Dispose
        /// throws ObjectDisposedException.
        /// </summary>
        private void CheckDisposed()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
        }

        /// <summary>
        /// Releases the managed and native resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call returns at once, whichever path made the first.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }

            // The flag is set before the disposing check, so the finalizer path also marks the
            // instance disposed but leaves the proxies untouched.
            this.isDisposed = true;

            if (!disposing)
            {
                return;
            }

            // This is the same teardown as in CreateCallBack, without clearing the flags or
            // opening new proxies. Detaching Faulted first keeps a later fault from reopening the
            // connections.
            lock (lockThis)
            {
                if (this.callbackSecurityProxy is object)
                {
                    this.callbackSecurityProxy.Faulted -= this.CreateCallBack;
                    this.callbackSecurityProxy.Dispose();
                    this.callbackSecurityProxy = null;
                }

                if (this.callbackConnectivityProxy is object)
                {
                    this.callbackConnectivityProxy.Faulted -= this.CreateCallBack;
                    this.callbackConnectivityProxy.Dispose();
                    this.callbackConnectivityProxy = null;
                }
            }
        }

        /// <summary>
        /// Destructs the object.
        /// </summary>
        ~SecurityAdapter()
        {
            this.Dispose(false);
        }
    }
}
