/*
 * Turns console callbacks from the update agent gateway into view state and named property-change
 * notifications for listeners of this manager. Most callbacks first stamp lastUpdated, then return
 * early on a null request. Download and activation callbacks change two reused progress slots in
 * place, and each activation result adds a copy of the installation slot to UpdatesInstalled.
 * Per-update timestamps taken at download start and at activation start let the later callback log
 * elapsed seconds. The timing logic assumes this order: DisplayDownloadStarted,
 * DisplayDownloadProgress, DisplayActivationStarted, DisplayUpdateActivationResult, then
 * FinishedAvailableUpdates once at the end.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using SeldeVan.CLUP.Agent.Gateway.Contract.Console;
using SeldeVan.Installer.Bootstrapper.Model;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;
using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    public class ClupConsoleManager : ManagerBase, IClupConsoleManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so it is shared by every instance in the process: only the first
        /// DisplayAvailableUpdates call made on any instance is skipped, not the first call per
        /// instance.
        /// </summary>
        private static bool firstCall = true;

        /// <summary>
        /// Maps an update name to the time its download started; written in DisplayDownloadStarted
        /// and read in DisplayActivationStarted to log acquire time.
        /// </summary>
        private Dictionary<string, DateTime> packageDownloadTimers;
        /// <summary>
        /// Maps an update name to the time its activation started; written in
        /// DisplayActivationStarted and read in DisplayUpdateActivationResult to log apply time.
        /// </summary>
        private Dictionary<string, DateTime> packageInstallTimers;

        /// <summary>
        /// Constructor
        /// </summary>
        public ClupConsoleManager()
        {
            // The callbacks below change these objects in place and never replace them, so the
            // properties are not null after construction.
            UpdatesInstalled = new List<IUpdateProgress>();
            UpdateInInstallation = new UpdateProgress();
            UpdateInDownload = new UpdateProgress();
            packageDownloadTimers = new Dictionary<string, DateTime>();
            packageInstallTimers = new Dictionary<string, DateTime>();
        }

        /// <summary>
        /// Gets the updates installed.
        /// </summary>
        /// <value>
        /// The updates installed.
        /// </value>
        public List<IUpdateProgress> UpdatesInstalled
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the update being downloaded or waiting to be downloaded.
        /// </summary>
        /// <value>
        /// The update in download.
        /// </value>
        public IUpdateProgress UpdateInDownload
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the update in installation.
        /// </summary>
        /// <value>
        /// The update in installation.
        /// </value>
        public IUpdateProgress UpdateInInstallation
        {
            get;
            private set;
        }

        /// <summary>
        /// Held in milliseconds and set only by Reconnect, so it stays 0 until a reconnect request
        /// arrives.
        /// </summary>
        public int ReconnectInterval
        {
            get;
            private set;
        }

        #region IConsole implementation

        /// <summary>
        /// Time of the most recent callback that calls setLastUpdated; DisplayInfo,
        /// SetFunctionState and the empty handlers at the end leave it unchanged.
        /// </summary>
        public DateTime lastUpdated
        {
            get;
            private set;
        }

        /// <summary>
        /// Displays the activation started.
        /// </summary>
        /// <param name="request">The request.</param>
        public void DisplayActivationStarted(DisplayActivationStartedRequest request)
        {
            setLastUpdated();

            // The timestamp is taken before this check, so a null request still counts as
            // activity.
            if (request == null)
                return;

            UpdateInInstallation.ID = request.Update.Id;
            // Display name joins two fields, e.g. Name "Core" and TrackName "Stable" give "Core to
            // Stable".
            UpdateInInstallation.Filename = request.Update.Name + " to " + request.Update.TrackName;
            UpdateInInstallation.State = UpdateState.Installing;

            // When the update that was downloading is now being installed, the download slot's ID,
            // Filename and progress are cleared; its State is left as it was.
            if (UpdateInDownload.ID == UpdateInInstallation.ID)
            {
                UpdateInDownload.Filename = string.Empty;
                UpdateInDownload.ID = 0;
                UpdateInDownload.DownloadProgress = 0;
            }

            RaisePropertyChanged("ClupInstallationStarted");

            // Starts the apply timer that DisplayUpdateActivationResult reads for the same update
            // name.
            addInstallationTimer(request.Update.Name, DateTime.Now);

            DateTime dateStamp;
            // If no download start was recorded for this name, TryGetValue leaves dateStamp at
            // DateTime's default value, so elapsed time is measured from that value.
            packageDownloadTimers.TryGetValue(request.Update.Name, out dateStamp);
            var time = DateTime.Now.Subtract(dateStamp);
            // Seconds are truncated, not rounded: 90.7 seconds is logged as 90.
            Log.Info(string.Format("TIMESTAMP [Update:Acquire] [{0}] [{1}] (in seconds)", request.Update.Name, (int)time.TotalSeconds));
        }

        /// <summary>
        /// Displays the update activation result.
        /// </summary>
        /// <param name="request">The request.</param>
        public void DisplayUpdateActivationResult(DisplayUpdateActivationResultRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            //Update UpdateInInstallation depending on success state
            if (request.Update.Id == UpdateInInstallation.ID)
            {
                UpdateInInstallation.State = request.Success ? UpdateState.Successful : UpdateState.Failed;
            }

            // A new object is added because the installation slot is reused for the next update;
            // the snapshot is added even when the IDs do not match.
            UpdatesInstalled.Add(new UpdateProgress
            {
                ID = UpdateInInstallation.ID,
                Filename = UpdateInInstallation.Filename,
                State = UpdateInInstallation.State,
                DownloadProgress = UpdateInInstallation.DownloadProgress
            });

            //Reset UpdateInInstallation
            if (request.Update.Id == UpdateInInstallation.ID)
            {
                // Only ID and Filename are cleared, so State keeps Successful or Failed until the
                // next DisplayActivationStarted sets Installing.
                UpdateInInstallation.Filename = string.Empty;
                UpdateInInstallation.ID = 0;
            }

            RaisePropertyChanged("ClupInstallationFinished");

            DateTime dateStamp;
            // Same default-value behaviour as in DisplayActivationStarted if no install start was
            // recorded for this name.
            packageInstallTimers.TryGetValue(request.Update.Name, out dateStamp);
            var time = DateTime.Now.Subtract(dateStamp);
            Log.Info(string.Format("TIMESTAMP [Update:Apply] [{0}] [{1}] (in seconds)", request.Update.Name, (int)time.TotalSeconds));
        }

        /// <summary>
        /// Displays the available updates.
        /// </summary>
        /// <param name="request">The request.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ok med manga parametrar. Kan inte tanka klara avla om komplexiteten.")]
        public void DisplayAvailableUpdates(DisplayAvailableUpdatesRequest request)
        {
            setLastUpdated();

            //If it is the first call we skip to call the Raiseproperty since we dont have to show this screen. 
            if (firstCall)
            {
                // The flag is cleared before the null check, so a null first request still uses up
                // the skip.
                firstCall = false;
                return;
            }

            if (request == null)
                return;

            // Only notifies; nothing from the request is stored here.
            RaisePropertyChanged("ClupSearchForUpdatesFinished");
        }

        /// <summary>
        /// Displays the download started.
        /// </summary>
        /// <param name="request">The request.</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ok med manga parametrar. Kan inte tanka klara av la om komplexiteten.")]
        public void DisplayDownloadStarted(DisplayDownloadStartedRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            // Only ID and State are set here; Filename and progress arrive later through
            // DisplayDownloadProgress.
            UpdateInDownload.ID = request.Update.Id;
            UpdateInDownload.State = UpdateState.Downloading;

            // Replaces any earlier start time recorded under the same name, so a repeated download
            // is timed from its latest start.
            addDownloadTimer(request.Update.Name, DateTime.Now);
        }

        /// <summary>
        /// Displays the download progress.
        /// </summary>
        /// <param name="request">The request.</param>
        public void DisplayDownloadProgress(DisplayDownloadProgressRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            // Filename and progress are copied as received, with no range check on FileProgress.
            UpdateInDownload.Filename = request.Filename;
            UpdateInDownload.DownloadProgress = request.FileProgress;
            RaisePropertyChanged("ClupDownloadProgress");
        }

        /// <summary>
        /// Reconnect
        /// </summary>
        /// <param name="request"></param>
        public void Reconnect(ReconnectRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;
            // The request's wait time is converted to milliseconds, e.g. 5 becomes 5000.
            ReconnectInterval = request.FirstTryWaitTime * 1000;
            RaisePropertyChanged("ClupReconnectRequest");

            Log.Warn("Reconnect request given - lost connection with Client Update console.");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayDownloadFailedMessage(DisplayDownloadFailedMessageRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            // Details is wrapped in an exception object only so it is logged as an error; nothing
            // is thrown.
            Log.Error(new Exception(request.Details));
            RaisePropertyChanged("ClupWarning");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCheckForUpdatesWarning(DisplayCheckForUpdatesWarningRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            Log.Error(new Exception(request.Details));
            RaisePropertyChanged("ClupWarning");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCheckForUpdatesFailedMessage(DisplayCheckForUpdatesFailedMessageRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            Log.Error(new Exception(request.Details));
            RaisePropertyChanged("ClupWarning");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayActivationFailedMessage(DisplayActivationFailedMessageRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            Log.Error(new Exception(request.Details));
            RaisePropertyChanged("ClupWarning");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayNoFIDOAgentConnectionMessage(DisplayNoFIDOAgentConnectionMessageRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            Log.Error(new Exception(request.Details));
            RaisePropertyChanged("ClupWarning");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayNoServerConnectionMessage(DisplayNoServerConnectionMessageRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;

            Log.Error(new Exception(request.Details));
            RaisePropertyChanged("ClupWarning");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayRequestedUpdateNotFound(DisplayRequestedUpdateNotFoundRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;
            // Logs only the requested ID; nothing else from the request is used.
            Log.Error(String.Format("Requested update not found (ID: {0})", request.UpdateId));
            RaisePropertyChanged("ClupWarning");
        }

        [ExcludeFromCodeCoverage]
        public void DisplayUpdateCancelled(DisplayUpdateCancelledRequest request)
        {
            setLastUpdated();

            if (request == null)
                return;
            // Reads request.Update.Name without checking Update for null.
            Log.Error(String.Format("Update {0} was cancelled.", request.Update.Name));
            RaisePropertyChanged("ClupWarning");
        }

        /// <summary>
        /// Unlike the other handlers, this one has no null check and reads request and its three
        /// lists directly.
        /// </summary>
        public void FinishedAvailableUpdates(FinishedAvailableUpdatesRequest request)
        {
            setLastUpdated();

            Log.Info(string.Format("UPDATING [FINISHED] Canceled: [{0}] | Failed: [{1}] | Activated: [{2}]",
                                   request.UpdatesCancelled.Count,
                                   request.UpdatesFailed.Count,
                                   request.UpdatesActivated.Count));

            if (request.UpdatesFailed.Count != 0)
                foreach (var item in request.UpdatesFailed)
                    Log.Info(string.Format("[LR] failed installation: {0}", item.Name));

            // ClupFailed is raised before ClupFinished if anything was cancelled or failed; the
            // activated count plays no part. For example, 0 cancelled, 1 failed and 3 activated
            // raise both events.
            if (request.UpdatesCancelled.Count != 0 || request.UpdatesFailed.Count != 0)
                RaisePropertyChanged("ClupFailed");

            RaisePropertyChanged("ClupFinished");
        }

        /// <summary>
        /// This and the similar handlers below only refresh lastUpdated, so these calls still count
        /// as console activity.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void ApplySettings(ApplySettingsRequest request)
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void ConfirmActivation(ConfirmActivationRequest request)
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCancelledMessage()
        {
            setLastUpdated();
        }

        /// <summary>
        /// Does nothing, not even refreshing lastUpdated.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void DisplayInfo(DisplayInfoRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayInternalOperationsMessage()
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void EndInternalOperationsMessage()
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void SelectUpdates(SelectUpdatesRequest request)
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void SetFunctionState(SetFunctionStateRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void SuspendConsole()
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void ShowConsole()
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void DisplayFIDOUpdateWarning()
        {
            setLastUpdated();
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCLUPUpdateWarning()
        {
            setLastUpdated();
        }

        /// <summary>
        /// Remove followed by Add stores the newest time for the key. A null key throws
        /// ArgumentNullException, which is logged and swallowed, so no timer is stored. That
        /// exception derives from ArgumentException, so it must be caught first.
        /// </summary>
        private void addDownloadTimer(string key, DateTime dateStamp)
        {
            try
            {
                if (packageDownloadTimers.ContainsKey(key))
                {
                    packageDownloadTimers.Remove(key);
                }
                packageDownloadTimers.Add(key, dateStamp);

            }
            catch (ArgumentNullException ae)
            {
                Log.Error(ae);
            }
            catch (ArgumentException ee)
            {
                Log.Error(ee);
            }
        }

        /// <summary>
        /// Same replace-and-swallow behaviour as addDownloadTimer, for the apply timers.
        /// </summary>
        private void addInstallationTimer(string key, DateTime dateStamp)
        {
            try
            {
                if (packageInstallTimers.ContainsKey(key))
                {
                    packageInstallTimers.Remove(key);
                }
                packageInstallTimers.Add(key, dateStamp);
            }
            catch (ArgumentNullException ae)
            {
                Log.Error(ae);
            }
            catch (ArgumentException ee)
            {
                Log.Error(ee);
            }
        }

        private void setLastUpdated()
        {
            // Local time is used, the same clock as the elapsed-time figures logged above.
            lastUpdated = DateTime.Now;
        }

        /// <summary>
        /// This and the following handlers have empty bodies and do not refresh lastUpdated.
        /// </summary>
        public void DisplayActivationControls(DisplayActivationControlsRequest request)
        {
        }
        public void DisplayActivationLabel(DisplayActivationLabelRequest request)
        {
        }
        public void DisplayActivationProgressBar(DisplayActivationProgressBarRequest request)
        {
        }
        public void DisplayProxySettingsWarningMessage(DisplayProxySettingsWarningMessageRequest request)
        {
        }

        public void DisplayRequest(DisplayApplyRequest request)
        {
        }

        public void ApplyRequest(DisplayApplyRequest request)
        {
        }
        public void RefreshProxyConfigurationFromConsole(RefreshProxyConfigurationFromConsoleRequest request)
        {
        }

        public void DisplayRebootMessage(DisplayRebootMessageRequest request)
        {
        }
        #endregion
    }
}
