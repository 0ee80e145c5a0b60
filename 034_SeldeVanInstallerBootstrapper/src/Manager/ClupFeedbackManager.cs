using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using log4net;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.CLUP.Agent.Gateway.Contract;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Interface;
using System.Linq;
using SeldeVan.Installer.Engine;
using SeldeVan.Installer.Bootstrapper;
using SeldeVan.Installer.Bootstrapper.Properties;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    using System.Reflection;

    using log4net;

    using SeldeVan.CLUP.Agent.Gateway.Contract;
    using SeldeVan.Installer.HelperClasses.Interface;

    /// <summary>
    /// The CLUP feedback manager.
    /// </summary>
    public class ClupFeedbackManager : ManagerBase, IClupFeedbackManager
    {
        /// <summary>
        /// The Log
        /// </summary>
        private static readonly ILog Log =
             LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The install manager.
        /// </summary>
        private readonly IInstallManager installManager;

        /// <summary>
        /// The feedback interface.
        /// </summary>
        private readonly string feedbackInterface;

        /// <summary>
        /// The CLUP agent proxy.
        /// </summary>
        private Proxy proxy;

        /// <summary>
        /// The start time.
        /// </summary>
        private DateTime startTime;

        /// <summary>
        /// The last update time (time for latest Progress change).
        /// </summary>
        private DateTime lastUpdateTime;
        
        /// <summary>
        /// Total Kb downloaded since last reset
        /// </summary>
        private long totalKbDownloaded = 0;

        /// <summary>
        /// The download speed.
        /// </summary>
        private int downloadSpeed;

        /// <summary>
        /// Bool indicating if the download has been completed.
        /// </summary>
        private bool downloadCompleted;

        /// <summary>
        /// The previously reported download message.
        /// </summary>
        private string previousDownloadMessage;

        /// <summary>
        /// The previously reported overall download progress.
        /// </summary>
        private int previousOverallDownloadProgress;

        /// <summary>
        /// The previously reported installation message.
        /// </summary>
        private string previousInstallationMessage;

        /// <summary>
        /// The previously reported progress percentage.
        /// </summary>
        private int previousProgressPercentage;

        /// <summary>
        /// The previously reported overall progress.
        /// </summary>
        private int previousOverallProgress;

        /// <summary>
        /// The object that is locked for threading safety
        /// </summary>
        private readonly object lockObject = new object();

        /// <summary>
        /// Initializes a new instance of the ClupFeedbackManager class.
        /// </summary>
        /// <param name="installManager">The install manager. </param>
        /// <param name="feedbackInterface">The feedback interface. </param>
        public ClupFeedbackManager(IInstallManager installManager, string feedbackInterface)
        {
            this.installManager = installManager;
            this.feedbackInterface = feedbackInterface;
            this.installManager.PropertyChanged += this.OnInstallManagerPropertyChanged;
        }

        /// <summary>
        /// Gets the download speed (KiloBytes / Sec).
        /// </summary>
        public int DownloadSpeed { get; private set; }

        /// <summary>
        /// Gets the estimated seconds when installation is expected to finish.
        /// </summary>
        public int InstallationEstimatedSecondsLeft { get; private set; }

        /// <summary>
        /// Gets the estimated seconds when download is expected to finish.
        /// </summary>
        public int DownloadEstimatedSecondsLeft { get; private set; }

        /// <summary>
        /// Gets the installation message.
        /// </summary>
        public string InstallationMessage { get; private set; }

        /// <summary>
        /// Gets the download message.
        /// </summary>
        public string DownloadMessage { get; private set; }

        /// <summary>
        /// Calculates second left.
        /// </summary>
        /// <param name="start">The start time. </param>
        /// <param name="overallProgress">The overall progress. </param>
        /// <returns>
        /// The seconds left.
        /// </returns>
        private int CalculateSecondsLeft(DateTime start, int overallProgress)
        {
            lock (this.lockObject)
            {
                if (this.installManager.CurrentAction == LaunchAction.Uninstall)
                {
                    overallProgress = 100 - overallProgress;
                }

                // Avoid Devision by zero
                if (overallProgress == 0)
                {
                    return 0;
                }

                TimeSpan timeSpent = DateTime.Now - start;
                return (int)((timeSpent.TotalSeconds / overallProgress) * (100 - overallProgress));
            }
        }

        /// <summary>
        /// Calculates the download speed.
        /// </summary>
        /// <param name="cachedSize">Size of the cached. </param>
        /// <returns>
        /// The download speed.
        /// </returns>
        private int CalculateDownloadSpeed(long cachedSize)
        {
            lock (this.lockObject)
            {
                DateTime now = DateTime.Now;
                TimeSpan timeSinceLastChange = now - this.lastUpdateTime;
                double seconds = timeSinceLastChange.TotalSeconds;
                if (seconds > 1.0)
                {
                    // a new change _can_ be analyzed and be sure it is synchronized with a change in a package
                    this.lastUpdateTime = now;

                    // calculate the change
                    long transferRateChange = cachedSize - this.totalKbDownloaded;

                    // Speed = changes / time
                    this.downloadSpeed = (int)Math.Floor(transferRateChange / seconds);

                    // Remember for next calculation
                    this.totalKbDownloaded += transferRateChange;
                    
                    return this.downloadSpeed;
                }

                return int.MinValue;
            }
        }

        /// <summary>
        /// Connect the CLUP agent proxy.
        /// </summary>
        private void ConnectProxy()
        {
            if (this.proxy != null)
            {
                return;
            }
            
            this.proxy = new Proxy(this.feedbackInterface);
            try
            {
                this.proxy.Connect();

                this.proxy.InitializeClup();
            }
            catch
            {
                this.CloseProxy();
                throw;
            }
        }
        
        /// <summary>
        /// Close the CLUP agent proxy.
        /// </summary>
        private void CloseProxy()
        {
            if (this.proxy != null)
            {
                try
                {
                    this.proxy.Close();
                }
                catch
                {
                    // Ignore
                }
                finally
                {
                    this.proxy = null;
                }
            }
        }

        /// <summary>
        /// Called when [install manager property changed].
        /// </summary>
        /// <param name="sender">The sender. </param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data. </param>
        private void OnInstallManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                bool update = false;
                switch (e.PropertyName)
                {
                    case "DownloadComplete":
                        this.downloadCompleted = true;
                        break;
                        
                    case "DownloadBegin":
                        this.startTime = DateTime.Now;
                        this.lastUpdateTime = DateTime.Now;
                        this.ConnectProxy();
                        break;

                    case "DownloadProgress":
                        this.DownloadSpeed = this.CalculateDownloadSpeed(this.installManager.CurrentPackageKiloBytesDownloaded);
                        if (this.DownloadSpeed != int.MinValue)
                        {
                            update = true;
                        }
                        else
                        {
                            this.DownloadSpeed = this.downloadSpeed;
                        }
                        
                        this.DownloadEstimatedSecondsLeft = this.CalculateSecondsLeft(this.startTime, this.installManager.OverallDownloadProgress);
                        break;

                    case "InstallationProgress":
                    this.InstallationEstimatedSecondsLeft = this.CalculateSecondsLeft(this.startTime, this.installManager.ProgressPercentage);
                        break;

                    case "InstallationCompleted":
                        this.CloseProxy();
                        break;

                    case "InstallationInterrupted":
                        this.InstallationEstimatedSecondsLeft = 0;
                        this.startTime = DateTime.Now;
                        update = true;
                        break;

                    case "InstallationFailed":
                        this.CloseProxy();
                        break;

                    case "NewPackageIdForDownload":
                        this.totalKbDownloaded = 0;
                        this.DownloadMessage = this.installManager.PackageIdForDownload;
                        update = true;
                        break;

                    case "NewPackageIdForInstallation":
                        this.InstallationMessage = this.installManager.DisplayNameForInstallation;
                        update = true;
                        break;
                }

                string downloadingPackage = "";
                string installingPackage = "";

                if (this.proxy != null && update == false)
                {
                    if (this.previousDownloadMessage != downloadingPackage)
                    {
                        this.previousDownloadMessage = downloadingPackage;
                        update = true;
                    }
                    else if (this.previousOverallDownloadProgress != this.installManager.OverallDownloadProgress)
                    {
                        this.previousOverallDownloadProgress = this.installManager.OverallDownloadProgress;
                        update = true;
                    }
                    else if (this.previousInstallationMessage != installingPackage)
                    {
                        this.previousInstallationMessage = installingPackage;
                        update = true;
                    }
                    else if (this.previousProgressPercentage != this.installManager.ProgressPercentage)
                    {
                        this.previousProgressPercentage = this.installManager.ProgressPercentage;
                        update = true;
                    }
                    else if (this.previousOverallProgress != this.installManager.OverallProgress)
                    {
                        this.previousOverallProgress = this.installManager.OverallProgress;
                        update = true;
                    }
                }
                
                // ... update CLUP
                if (this.proxy != null && update)
                {
                    if (this.downloadCompleted == false)
                    {
                        downloadingPackage = string.IsNullOrEmpty(this.DownloadMessage)
                                 ? ""
                                 : string.Format(
                                     "{0}: {1}KB / {2}KB at {3}KB/s", 
                                     string.IsNullOrEmpty(this.DownloadMessage) ? "" : this.DownloadMessage, 
                                     this.installManager.CurrentPackageKiloBytesDownloaded, 
                                     this.installManager.TotalPackageKiloBytesToDownload, 
                                     this.DownloadSpeed);
                    }
                    
                    installingPackage = string.IsNullOrEmpty(this.InstallationMessage) ? "" : this.InstallationMessage;
                    this.proxy.Progress(
                        downloadingPackage, 
                        this.installManager.OverallDownloadProgress, 
                        installingPackage, 
                        this.installManager.ProgressPercentage,
                        this.installManager.OverallProgress);
                }
            }
            catch (Exception exception)
            {
                Log.Error(string.Format("Error in method 'OnInstallManagerPropertyChanged'"), exception);
            }
        }

        /// <summary>
        /// The CLUP agent proxy.
        /// </summary>
        internal class Proxy
        {
            /// <summary>
            /// The Log
            /// </summary>
            private static readonly ILog Log =
                 LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

            /// <summary>
            /// The url.
            /// </summary>
            private readonly string url;

            /// <summary>
            /// The id.
            /// </summary>
            private readonly int id;

            /// <summary>
            /// The channel factory.
            /// </summary>
            private IChannelFactory<IActivator> channelFactory;

            /// <summary>
            /// The proxy activator.
            /// </summary>
            public IActivator proxyActivator;

            /// <summary>
            /// Initializes a new instance of the Proxy class.
            /// </summary>
            /// <param name="url">The url. </param>
            public Proxy(string url)
            {
                if (string.IsNullOrEmpty(url))
                {
                    throw new ArgumentNullException("url");
                }

                this.url = url;
                int lastSlashIndex = url.LastIndexOf("/", StringComparison.InvariantCulture);
                this.id = int.Parse(url.Substring(lastSlashIndex + 1));

                Log.Info(string.Format("Url: '{0}'", this.url));
                Log.Info(string.Format(" Id: '{0}'", this.id));
            }

            /// <summary>
            /// Connect the proxy.
            /// </summary>
            public void Connect()
            {
                try
                {
                    var endpointAddress = new EndpointAddress(this.url);
                    this.channelFactory = new ChannelFactory<IActivator>("ActivatorEndpoint", endpointAddress);
                    this.proxyActivator = this.channelFactory.CreateChannel(endpointAddress);

                    ((IClientChannel)this.proxyActivator).Extensions.Add(CreateClupAgentClientInfoExtension());
                    this.proxyActivator.Ping();
                }
                catch (Exception exception)
                {
                    Log.Fatal("Error connecting 'IClientChannel<IActivator>'.", exception);
                    throw;
                }
            }
            
            /// <summary>
            /// Close the proxy.
            /// </summary>
            public void Close()
            {
                if (this.proxyActivator != null)
                {
                    try
                    {
                        ((IClientChannel)this.proxyActivator).Close();
                    }
                    catch (Exception exception)
                    {
                        ((IClientChannel)this.proxyActivator).Abort();
                        Log.Warn("Error when closing channel from 'IClientChannel<IActivator>'.", exception);
                    }
                    finally
                    {
                        this.proxyActivator = null;
                    }
                }

                if (this.channelFactory != null)
                {
                    try
                    {
                        this.channelFactory.Close();
                    }
                    catch (Exception exception)
                    {
                        this.channelFactory.Abort();
                        Log.Warn("Error when closing channel from 'IChannelFactory<IActivator>'.", exception);
                    }
                    finally
                    {
                        this.channelFactory = null;
                    }
                }
            }

            /// <summary>
            /// Progress on download.
            /// </summary>
            /// <param name="downloadingPackage">The downloading package. </param>
            /// <param name="downloadProgress">The download progress. </param>
            /// <param name="installingPackage">The installing package. </param>
            /// <param name="installationProgress">The installation progress. </param>
            /// <param name="overallProgress">The overall installation progress. </param>
            public void Progress(string downloadingPackage, int downloadProgress, string installingPackage, int installationProgress, int overallProgress)
            {
                var activationControls = new DisplayActivationControlsRequest
                {
                    Labels = CreateActivationLabelList(
                        this.id,
                        string.Format("Download Progress: {0}", downloadingPackage),
                        string.Format("Installation Progress: {0}", installingPackage),
                        "Overall Progress:"),
                    ProgressBars = CreateActivationProgressBarList(
                        this.id,
                        downloadProgress,
                        installationProgress,
                        overallProgress)
                };

                this.proxyActivator.DisplayActivationControls(activationControls);
            }
            
            /// <summary>
            /// Initializes the clup.
            /// </summary>
            public void InitializeClup()
            {
                var activationControls = new DisplayActivationControlsRequest
                {
                    Labels = CreateActivationLabelList(
                        this.id,
                        "Download Progress:",
                        "Installation Progress:",
                        "Overall Progress:"),
                    ProgressBars = CreateActivationProgressBarList(
                        this.id,
                        0,
                        0,
                        0)
                };

                this.proxyActivator.DisplayActivationControls(activationControls);
            }

            /// <summary>
            /// Creates the CLUP agent client info extension.
            /// </summary>
            /// <returns>
            /// The clup agent client info extension.
            /// </returns>
            private static AgentClientInfoExtension CreateClupAgentClientInfoExtension()
            {
                string embId = new ClientIDProvider().GetClientID();

                var activatorExtension = new AgentClientInfoExtension
                {
                    AgentClientInfoInstance =
                        new AgentClientInfo
                            {
                                ClientApplicationName =
                                    Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductName,
                                ClientApplicationVersion =
                                    Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductVersion,
                                ClientWindowsSessionId = Process.GetCurrentProcess().SessionId,
                                EmblaId = string.IsNullOrEmpty(embId) ? 111 : int.Parse(embId)
                            }
                };

                return activatorExtension;
            }

            /// <summary>
            /// Creates the activation label.
            /// </summary>
            /// <param name="id">The id. </param>
            /// <param name="type">The type. </param>
            /// <param name="isVisible">The is visible. </param>
            /// <param name="text">The text. </param>
            /// <returns>
            /// Returns the activation label.
            /// </returns>
            private static ActivationLabel CreateActivationLabel(
                int id, ActivationControlLocationEnum type, bool isVisible, string text)
            {
                return new ActivationLabel
                {
                    UpdateId = id, 
                    Location = type, 
                    Visible = isVisible, 
                    Text = text
                };
            }

            /// <summary>
            /// Creates the activation label list.
            /// </summary>
            /// <param name="id">The id. </param>
            /// <param name="topText">The top text. </param>
            /// <param name="middleText">The middle text. </param>
            /// <param name="bottomText">The bottom text. </param>
            /// <returns>
            /// The activation label list. 
            /// </returns>
            private static ActivationLabelList CreateActivationLabelList(
                int id, 
                string topText, 
                string middleText, 
                string bottomText)
            {
                var result = new ActivationLabelList();

                var top = CreateActivationLabel(id, ActivationControlLocationEnum.Top, true, topText);
                var middle = CreateActivationLabel(
                    id, ActivationControlLocationEnum.Middle, true, middleText);
                var bottom = CreateActivationLabel(id, ActivationControlLocationEnum.Bottom, true, bottomText);

                result.Add(top);
                result.Add(middle);
                result.Add(bottom);

                return result;
            }

            /// <summary>
            /// Creates the activation progress bar.
            /// </summary>
            /// <param name="id">The id. </param>
            /// <param name="type">The type. </param>
            /// <param name="isVisible">The is visible. </param>
            /// <param name="value">The value. </param>
            /// <returns>
            /// The activation progress bar.
            /// </returns>
            private static ActivationProgressBar CreateActivationProgressBar(
                int id, ActivationControlLocationEnum type, bool isVisible, int value)
            {
                return new ActivationProgressBar
                {
                    Minimum = 0, 
                    Maximum = 100, 
                    Value = value, 
                    Visible = isVisible, 
                    Location = type, 
                    UpdateId = id
                };
            }

            /// <summary>
            /// Creates the activation progress bar list.
            /// </summary>
            /// <param name="id">The id. </param>
            /// <param name="topValue">The top value. </param>
            /// <param name="middleValue">The middle value. </param>
            /// <param name="bottomValue">The bottom value. </param>
            /// <returns>
            /// The activation progress bar list. 
            /// </returns>
            private static ActivationProgressBarList CreateActivationProgressBarList(
                int id, 
                int topValue, 
                int middleValue, 
                int bottomValue)
            {
                var result = new ActivationProgressBarList();

                var topProgressBar = CreateActivationProgressBar(
                    id, ActivationControlLocationEnum.Top, true, topValue);
                var middleProgressBar = CreateActivationProgressBar(
                    id, ActivationControlLocationEnum.Middle, true, middleValue);
                var bottomProgressBar = CreateActivationProgressBar(
                    id, ActivationControlLocationEnum.Bottom, true, bottomValue);

                result.Add(topProgressBar);
                result.Add(middleProgressBar);
                result.Add(bottomProgressBar);

                return result;
            }
        }
    }
}
