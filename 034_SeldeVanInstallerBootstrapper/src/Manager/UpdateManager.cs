/*
 * Drives a client update through a locally hosted agent reached over WCF, and turns the agent's
 * console callbacks into this manager's own property-change notifications. Start sets the client
 * id, sends the current user's proxy settings and collects the track names of two application
 * groups. It then enters installation mode for those tracks, opens a duplex console channel and
 * leaves installation mode. Console events are forwarded: a reconnect request drops the channel
 * and starts a retry timer, and a five-minute watchdog cancels the run when the console manager's
 * last-update time stops moving. Cleanup is where finishing, failing and cancelling all end.
 */
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.CLUP.Agent.Gateway.Contract;
using SeldeVan.CLUP.Agent.Gateway.Contract.Console;
using SeldeVan.Installer.Bootstrapper.Properties;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;
using System.ServiceModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Timers;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    [ExcludeFromCodeCoverage]
    public class UpdateManager : ManagerBase, IUpdateManager
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Root of the local agent. Each channel factory below appends its own .svc name to it.
        /// </summary>
        private const string Address = "http://localhost:8891/CLUP.Agent/";
        /// <summary>
        /// Receives the agent's callbacks and is the source of the events and progress exposed
        /// here. It is subscribed in the constructor and unsubscribed in Cleanup.
        /// </summary>
        private readonly IClupConsoleManager consoleManager;
        /// <summary>
        /// Open duplex console channel. It is null before Start, after DisconnectConsole, and after
        /// a reconnect attempt whose connect throws.
        /// </summary>
        private IUpdater updater;
        /// <summary>
        /// Retries left before Reconnect gives up. It counts down from 5 on each failed attempt and
        /// is reset to 5 when search-finished arrives after a reconnect.
        /// </summary>
        private int reconnectAttempts = 5;
        /// <summary>
        /// False between a reconnect request and the next ClupSearchForUpdatesFinished. That event
        /// uses it to tell a recovered connection from a normal one.
        /// </summary>
        private bool connected;
        /// <summary>
        /// Reconnect timer. Start creates it dormant with infinite due time and period, and only a
        /// ClupReconnectRequest sets it running.
        /// </summary>
        private System.Threading.Timer timer;
        /// <summary>
        /// Watchdog timer. Because it is static, it is shared by all instances, and each
        /// setUpdateTimer call replaces it.
        /// </summary>
        private static System.Timers.Timer timeoutTimer;
        /// <summary>
        /// The console manager's lastUpdated value as seen at the previous watchdog tick. It starts
        /// as default(DateTime).
        /// </summary>
        private DateTime lastcheck;

        public UpdateManager(IClupConsoleManager consoleManager)
        {
            this.consoleManager = consoleManager;
            this.consoleManager.PropertyChanged += OnConsoleManagerPropertyChanged;
        }

        /// <summary>
        /// True from the first line of Start until Cleanup runs, whichever path leads there.
        /// </summary>
        public virtual bool IsBusy { get; internal set; }

        /// <summary>
        /// These pass-throughs read the console manager, which the agent fills through its
        /// callbacks.
        /// </summary>
        public List<IUpdateProgress> UpdatesInstalled
        {
            get { return this.consoleManager.UpdatesInstalled; }
        }
        public IUpdateProgress UpdateInInstallation
        {
            get { return this.consoleManager.UpdateInInstallation; }
        }
        public IUpdateProgress UpdateInDownload
        {
            get { return this.consoleManager.UpdateInDownload; }
        }

        /// <summary>
        /// Runs the whole setup synchronously. Any exception ends in Cleanup and a ClupFailed
        /// notification rather than reaching the caller. A non-numeric clientID fails here through
        /// Int32.Parse.
        /// </summary>
        public void Start(string clientID)
        {
            this.IsBusy = true;
            try
            {
                // Reconnect when in service mode 
                this.timer = new System.Threading.Timer(this.Reconnect, null, Timeout.Infinite, Timeout.Infinite);

                // Create new timeout timer
                setUpdateTimer(300000);

                // Must be set before any channel is created, because every channel carries this id
                // in its client info extension.
                AgentProxy.ClientID = Int32.Parse(clientID);
                AgentProxy.SetInternetConnectionSettings(Address);
                // Tracks from both application groups are merged into one list, so a single
                // installation-mode request covers both.
                var techToolTracks = AgentProxy.GetRegisteredTracks(Address, "TechTool");
                var clupTracks = AgentProxy.GetRegisteredTracks(Address, "Client Update");
                var trackNames = new List<string>();
                trackNames.AddRange(techToolTracks);
                trackNames.AddRange(clupTracks);
                // Installation mode starts before the console connects and is finished right
                // after. Reconnect repeats the same connect-then-finish pair.
                AgentProxy.StartInstallationMode(Address, trackNames);
                this.updater = AgentProxy.ConnectConsole(Address, this.consoleManager);
                this.connected = true;
                AgentProxy.FinishInstallationMode(Address);
                Log.Info("[LR] Downloading and installing system updated from Central Systems");
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                this.Cleanup();
                this.RaisePropertyChanged("ClupFailed");
            }
        }

        /// <summary>
        /// Unsubscribes first, so console events arriving later are no longer forwarded. Errors
        /// while disconnecting or stopping the watchdog are only logged, and the finally block
        /// always clears IsBusy and connected.
        /// </summary>
        public void Cleanup()
        {
            this.consoleManager.PropertyChanged -= OnConsoleManagerPropertyChanged;
            try
            {
                AgentProxy.DisconnectConsole(ref this.updater);
                timeoutTimer.Stop();
                timeoutTimer.Dispose();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                this.IsBusy = false;
                this.connected = false;
            }
        }

        /// <summary>
        /// Does nothing when no console channel is open. Otherwise it asks the agent to cancel and
        /// logs any failure, then always cleans up and raises ClupCanceled. The watchdog calls this
        /// when updates stall.
        /// </summary>
        public virtual void Cancel()
        {
            if (this.updater != null)
            {
                try
                {
                    // Cancel the installation
                    Log.Debug("Cancelling Client Update (requested)");
                    this.updater.Cancel();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
                finally
                {
                    // Signal cancellation and disconnect
                    this.Cleanup();
                    this.RaisePropertyChanged("ClupCanceled");
                }
            }
        }

        #region Static helpers

        /// <summary>
        /// Static wrappers around the agent's WCF services. Configurator and administrator calls
        /// each open a channel, make one request and close it, while the updater channel stays open
        /// and goes back to the caller.
        /// </summary>
        [ExcludeFromCodeCoverage]
        internal static class AgentProxy
        {
            /// <summary>
            /// Static and shared by every channel created here through
            /// CreateCLUPAgentClientInfoExtension; Start sets it.
            /// </summary>
            internal static int ClientID;

            /// <summary>
            /// Returns the track names the agent has registered for the given application group.
            /// </summary>
            internal static List<string> GetRegisteredTracks(string agentRootAddress, string applicationGroup)
            {
                var channel = CreateConfiguratorChannel(agentRootAddress);
                var request = new GetRegisteredTracksRequest { ApplicationGroup = applicationGroup };
                var response = channel.GetRegisteredTracks(request);
                ((IClientChannel)channel).Close();
                return response.TrackNames;
            }

            /// <summary>
            /// Opens the duplex updater channel with the console as callback target, registers the
            /// console with the agent, and returns the channel still open.
            /// </summary>
            internal static IUpdater ConnectConsole(string agentRootAddress, IConsole console)
            {
                var channel = CreateUpdaterChannel(agentRootAddress, console);

                channel.ConnectConsole();

                return channel;
            }

            /// <summary>
            /// A null reference returns at once. Otherwise the channel is closed unless it is
            /// already faulted, and aborted if closing throws. In every non-null case the caller's
            /// reference is set to null.
            /// </summary>
            internal static void DisconnectConsole(ref IUpdater updater)
            {
                if (updater == null)
                {
                    return;
                }
                // Proxies made by ChannelFactory also implement IClientChannel, which provides
                // State, Close and Abort.
                var channel = (IClientChannel)updater;
                try
                {
                    if (channel.State != CommunicationState.Faulted)
                    {
                        channel.Close();
                    }
                }
                catch
                {
                    channel.Abort();
                }
                updater = null;
            }

            internal static void StartInstallationMode(string agentRootAddress, List<string> trackNames)
            {
                var channel = CreateAdministratorChannel(agentRootAddress);

                var request = new StartInstallationModeRequest {TrackNames = trackNames};
                channel.StartInstallationMode(request);

                ((IClientChannel)channel).Close();
            }

            /// <summary>
            /// Copies the current user's proxy configuration to the agent. When the registry read
            /// reports false, no channel is opened and no request is sent.
            /// </summary>
            internal static void SetInternetConnectionSettings(string agentRootAddress)
            {
                string autoConfigProxy, autoConfigURL, proxyServer;
                int proxyEnable;
                byte[] defaultConnectionSettings;
                bool ReadOK = ReadInternetConnectionSettings.GetInternetConnectionSettings(out autoConfigProxy,
                                   out autoConfigURL,
                                   out proxyEnable,
                                   out proxyServer,
                                   out defaultConnectionSettings);

                if (ReadOK == true)
                {
                    var channel = CreateAdministratorChannel(agentRootAddress);

                    var request = new SetInternetConnectionSettingsRequest { AutoConfigProxy = autoConfigProxy, AutoConfigURL = autoConfigURL, ProxyEnable = proxyEnable, ProxyServer = proxyServer, DefaultConnectionSettings = defaultConnectionSettings };
                    channel.SetInternetConnectionSettings(request);

                    ((IClientChannel)channel).Close();
                }
            }

            internal static void FinishInstallationMode(string agentRootAddress)
            {
                var channel = CreateAdministratorChannel(agentRootAddress);

                channel.FinishInstallationMode();

                ((IClientChannel)channel).Close();
            }

            /// <summary>
            /// Builds the client info attached to every channel: the product name and version of
            /// this process's main module, its Windows session id, and EmblaId set to
            /// AgentProxy.ClientID.
            /// </summary>
            private static AgentClientInfoExtension CreateCLUPAgentClientInfoExtension()
            {
                return new AgentClientInfoExtension
                {
                    AgentClientInfoInstance =
                        new AgentClientInfo
                        {
                            ClientApplicationName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductName,
                            ClientApplicationVersion = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductVersion,
                            ClientWindowsSessionId = System.Diagnostics.Process.GetCurrentProcess().SessionId,
                            EmblaId = AgentProxy.ClientID
                        }
                };
            }

            /// <summary>
            /// All three Create methods handle the address the same way: an empty root throws, a
            /// missing trailing slash is added, and the service file name is appended. For example,
            /// a root ending in CLUP.Agent becomes CLUP.Agent/ followed by the .svc name.
            /// </summary>
            private static IConfigurator CreateConfiguratorChannel(string agentRootAddress)
            {
                if (string.IsNullOrEmpty(agentRootAddress))
                {
                    throw new Exception("Agent host address can't be empty");
                }
                if (!agentRootAddress.EndsWith("/"))
                {
                    agentRootAddress += "/";
                }
                agentRootAddress += "SeldeVan.CLUP.Agent.ClientUpdaterConfigurator.svc";

                var endpointAddress = new EndpointAddress(agentRootAddress);

                var factory = new ChannelFactory<IConfigurator>("ConfiguratorEndpoint", endpointAddress);
                var channel = factory.CreateChannel();
                ((IClientChannel)channel).Extensions.Add(CreateCLUPAgentClientInfoExtension());
                return channel;
            }

            /// <summary>
            /// The endpoint name comes from application settings, unlike the literal names used for
            /// the configurator and updater. The Impersonation level lets the agent act as the
            /// calling Windows user.
            /// </summary>
            private static IAdministrator CreateAdministratorChannel(string agentRootAddress)
            {
                if (string.IsNullOrEmpty(agentRootAddress))
                {
                    throw new Exception("Agent host address can't be empty");
                }
                if (!agentRootAddress.EndsWith("/"))
                {
                    agentRootAddress += "/";
                }
                agentRootAddress += "SeldeVan.CLUP.Agent.AgentAdministrator.svc";

                var endpointAddress = new EndpointAddress(agentRootAddress);

                var factory = new ChannelFactory<IAdministrator>(Properties.Settings.Default.AgentAdministratorEndpointName, endpointAddress);

                if (factory.Credentials == null)
                {
                    throw new Exception("Factory credentials is null.");
                }

                factory.Credentials.Windows.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Impersonation;
                var channel = factory.CreateChannel();
                ((IClientChannel) channel).Extensions.Add(CreateCLUPAgentClientInfoExtension());
                return channel;
            }

            private static IUpdater CreateUpdaterChannel(string agentRootAddress, IConsole consoleInstance)
            {
                if (string.IsNullOrEmpty(agentRootAddress))
                {
                    throw new Exception("Agent host address can't be empty");
                }
                // Calls from the agent to the console instance are dispatched through this
                // instance context.
                var instanceContext = new InstanceContext(consoleInstance);
                if (!agentRootAddress.EndsWith("/"))
                {
                    agentRootAddress += "/";
                }
                agentRootAddress += "SeldeVan.CLUP.Agent.ClientUpdater.svc";
                var endpointAddress = new EndpointAddress(agentRootAddress);

                var factory = new DuplexChannelFactory<IUpdater>(instanceContext, "UpdaterEndpoint", endpointAddress);

                var binding = factory.Endpoint.Binding as WSDualHttpBinding;
                if (binding != null)
                {
                    // Appends the text of a new GUID directly to the callback base address, so
                    // each updater channel created here listens on its own address.
                    binding.ClientBaseAddress = new Uri(binding.ClientBaseAddress.AbsoluteUri + Guid.NewGuid());
                }

                if (factory.Credentials == null)
                {
                    throw new Exception("Credentials is null");
                }
                factory.Credentials.Windows.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Impersonation;
                var channel = factory.CreateChannel();
                ((IClientChannel) channel).Extensions.Add(CreateCLUPAgentClientInfoExtension());
                return channel;
            }
        }

        private static class ReadInternetConnectionSettings
        {
            /// <summary>
            /// Reads proxy values from the current user's Internet Settings key, and the binary
            /// DefaultConnectionSettings from its Connections subkey. Each value is read in its own
            /// try block, so a missing value, a wrong type or a missing key leaves that output at
            /// null or 0 while the rest are still read. It returns false only when opening a key
            /// throws.
            /// </summary>
            public static bool GetInternetConnectionSettings(out string autoConfigProxy, out string autoConfigURL, out int proxyEnable, out string proxyServer, out byte[] defaultConnectionSettings)
            {
                RegistryKey settingsKey;
                RegistryKey connectionsKey;
                autoConfigProxy = null;
                autoConfigURL = null;
                proxyEnable = 0;
                proxyServer = null;
                defaultConnectionSettings = null;

                try
                {
                    settingsKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings", false);
                }
                catch (Exception)
                {
                    return false;
                }

                try
                {
                    // If settingsKey is null, GetValue throws here and the catch keeps the
                    // default.
                    autoConfigProxy = (string)settingsKey.GetValue("AutoConfigProxy");
                }
                catch (Exception)
                {
                    autoConfigProxy = null;
                }

                try
                {
                    autoConfigURL = (string)settingsKey.GetValue("AutoConfigURL");
                }
                catch (Exception)
                {
                    autoConfigURL = null;
                }

                try
                {
                    // Example: when ProxyEnable is absent, GetValue returns null, the int cast
                    // throws, and proxyEnable stays 0.
                    proxyEnable = (int)settingsKey.GetValue("ProxyEnable");
                }
                catch (Exception)
                {
                    proxyEnable = 0;
                }

                try
                {
                    proxyServer = (string)settingsKey.GetValue("ProxyServer");
                }
                catch (Exception)
                {
                    proxyServer = null;
                }

                if (settingsKey != null)
                {
                    settingsKey.Close();
                }

                try
                {
                    connectionsKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\\Connections", false);
                }
                catch (Exception)
                {
                    return false;
                }

                try
                {
                    defaultConnectionSettings = (byte[])connectionsKey.GetValue("DefaultConnectionSettings");
                }
                catch (Exception)
                {
                    defaultConnectionSettings = null;
                }

                if (connectionsKey != null)
                {
                    connectionsKey.Close();
                }

                return true;
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Forwards console-manager events under the same names and adds side effects. The watchdog
        /// pauses while an installation runs, finish and failure end in Cleanup, and a reconnect
        /// request hands control to the reconnect timer.
        /// </summary>
        private void OnConsoleManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "ClupInstallationStarted":
                    // While the watchdog is stopped, a long installation cannot be treated as a
                    // stall. The ClupInstallationFinished case restarts it.
                    timeoutTimer.Stop();
                    this.RaisePropertyChanged("ClupInstallationStarted");
                    break;

                case "ClupDownloadProgress":
                    this.RaisePropertyChanged("ClupDownloadProgress");
                    break;

                case "ClupInstallationFinished":
                    this.RaisePropertyChanged("ClupInstallationFinished");
                    timeoutTimer.Start();
                    break;

                case "ClupSearchForUpdatesFinished":
                    // connected is false only after a reconnect request. This event then shows the
                    // agent is talking again, so retries stop and the counter is reset for the
                    // next outage.
                    if (this.connected == false)
                    {
                        Log.Debug("Reconnection-timer stopped, now connected to Client Update again and will continue updating.");
                        this.timer.Change(Timeout.Infinite, Timeout.Infinite);
                        this.reconnectAttempts = 5;
                        this.connected = true;
                    }
                    this.RaisePropertyChanged("ClupSearchForUpdatesFinished");
                    break;

                case "ClupFinished":
                    // Cleanup runs before the notification, so listeners already see IsBusy as
                    // false.
                    this.Cleanup();
                    this.RaisePropertyChanged("ClupFinished");
                    break;

                case "ClupFailed":
                    this.Cleanup();
                    this.RaisePropertyChanged("ClupFailed");
                    break;

                case "ClupReconnectRequest":
                    // Drops the current channel, then fires Reconnect at once (due time 0) and
                    // again every ReconnectInterval milliseconds until it succeeds or runs out of
                    // attempts.
                    AgentProxy.DisconnectConsole(ref this.updater);
                    this.connected = false;
                    timer.Change(0, consoleManager.ReconnectInterval);
                    break;
            }
        }
        #endregion

        #region Reconnect & UpdateTimer

        /// <summary>
        /// Runs on a thread-pool thread at each tick of the reconnect timer. A successful connect
        /// followed by finishing installation mode stops the timer. Each failure costs one attempt:
        /// with 5 left, five failures without a reset in between stop the timer, raise ClupFinished
        /// and then ClupFailed, and clean up.
        /// </summary>
        private void Reconnect(object obj)
        {
            try
            {
                Log.Debug("Attempting to reconnect to the Client Update console.");
                this.updater = AgentProxy.ConnectConsole(Address, this.consoleManager);
                AgentProxy.FinishInstallationMode(Address);
                this.timer.Change(Timeout.Infinite, Timeout.Infinite);
                return;
            }
            catch (Exception)
            {
                Log.Warn("Failed to reconnect to Client Update console -- trying again.");
            }

            reconnectAttempts--;
            if (reconnectAttempts == 0)
            {
                Log.Warn("Reconnection limit reached, aborting update procedure.");
                this.timer.Change(Timeout.Infinite, Timeout.Infinite);
                this.RaisePropertyChanged("ClupFinished");
                this.RaisePropertyChanged("ClupFailed");
                Cleanup();
            }
        }

        /// <summary>
        /// Creates a new watchdog that fires every interval milliseconds; Start passes 300000,
        /// which is five minutes. With no synchronizing object set, Elapsed runs on a thread-pool
        /// thread.
        /// </summary>
        private void setUpdateTimer(int interval)
        {
            timeoutTimer = new System.Timers.Timer(interval);
            timeoutTimer.Elapsed += OnTimedEvent;
            timeoutTimer.Interval = interval;
            timeoutTimer.Enabled = true;
            timeoutTimer.Start();
        }

        /// <summary>
        /// Compares the console manager's last update time with the value saved at the previous
        /// tick. Any change counts as progress and is stored, while no change across a whole
        /// interval cancels the run. Example: if a tick sees the same time as five minutes earlier,
        /// Cancel is called, and it cleans up only if a console channel is open.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs ea)
        {
            DateTime currentUpdate = consoleManager.lastUpdated;
            if (currentUpdate != lastcheck)
            {
                Log.Debug("Update Timer: Tick, CLUP is working. TS: " + lastcheck + " / " + currentUpdate);
                lastcheck = currentUpdate;
            }
            else
            {
                Log.Debug("Update Timer: CLUP has stopped working, canceling updates.");
                Cancel(); //abort CLUP, taking too long
            }
        }

        #endregion
    }
}
