/*
 * Implements the console callback interfaces. Every handler is an empty no-op except ApplyRequest.
 * ApplyRequest looks in DisplayApplyRequestEvents for an entry whose stored request has the same
 * Url as the incoming one. It swaps that entry's request for a copy built from the incoming data,
 * then signals the entry's ManualResetEvent so a thread blocked on it can read the answer. It then
 * raises OnApplyRequest. A waiter is released only if its entry was placed in the dictionary
 * before the matching call arrives.
 */
using System.Collections.Generic;
using System.Threading;
using log4net;
using SeldeVan.CLUP.Agent.Gateway.Contract.Console;
using SeldeVan.Installer.HelperClasses.Interface;
using EventArgs = System.EventArgs;
using GatewayDisplayApplyRequest = SeldeVan.CLUP.Agent.Gateway.Contract.DisplayApplyRequest;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;

    public class ClupFeedbackConsoleManager : ManagerBase, IClupFeedbackConsoleManager, IManager, IConsole
    {
        #region Constructors and Destructors

        public ClupFeedbackConsoleManager()
        {
            // Keyed by a caller-chosen string; each value pairs the pending request with the
            // handle its waiter blocks on.
            DisplayApplyRequestEvents = new Dictionary<string, Tuple<GatewayDisplayApplyRequest, ManualResetEvent>>();
        }

        #region Public Instance Methods

        /// <summary>
        /// This handler does nothing. Every member of this class except ApplyRequest is empty, so
        /// these callbacks produce no output.
        /// </summary>
        public void DisplayActivationStarted(DisplayActivationStartedRequest request)
        {
        }

        /// <summary>
        /// The activation result.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        public void DisplayUpdateActivationResult(DisplayUpdateActivationResultRequest request)
        {
        }

        public void DisplayAvailableUpdates(DisplayAvailableUpdatesRequest request)
        {
        }

        public void DisplayDownloadStarted(DisplayDownloadStartedRequest request)
        {
        }

        public void DisplayDownloadProgress(DisplayDownloadProgressRequest request)
        {
        }

        public void Reconnect(ReconnectRequest request)
        {
        }

        /// <summary>
        /// Tells coverage tools to skip this empty member.
        /// </summary>
        [ExcludeFromCodeCoverage]
        public void DisplayDownloadFailedMessage(DisplayDownloadFailedMessageRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCheckForUpdatesWarning(DisplayCheckForUpdatesWarningRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCheckForUpdatesFailedMessage(DisplayCheckForUpdatesFailedMessageRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayActivationFailedMessage(DisplayActivationFailedMessageRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayNoFIDOAgentConnectionMessage(DisplayNoFIDOAgentConnectionMessageRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayNoServerConnectionMessage(DisplayNoServerConnectionMessageRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayRequestedUpdateNotFound(DisplayRequestedUpdateNotFoundRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayUpdateCancelled(DisplayUpdateCancelledRequest request)
        {
        }

        public void FinishedAvailableUpdates(FinishedAvailableUpdatesRequest request)
        {
        }

        #endregion
        #region Implementation of IConsole

        [ExcludeFromCodeCoverage]
        public void ApplySettings(ApplySettingsRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void ConfirmActivation(ConfirmActivationRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCancelledMessage()
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayInfo(DisplayInfoRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayInternalOperationsMessage()
        {
        }

        [ExcludeFromCodeCoverage]
        public void EndInternalOperationsMessage()
        {
        }

        [ExcludeFromCodeCoverage]
        public void SelectUpdates(SelectUpdatesRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void SetFunctionState(SetFunctionStateRequest request)
        {
        }

        [ExcludeFromCodeCoverage]
        public void SuspendConsole()
        {
        }

        [ExcludeFromCodeCoverage]
        public void ShowConsole()
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayFIDOUpdateWarning()
        {
        }

        [ExcludeFromCodeCoverage]
        public void DisplayCLUPUpdateWarning()
        {
        }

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

        /// <summary>
        /// Receives the same request type as ApplyRequest but leaves the wait table untouched; only
        /// ApplyRequest releases waiters.
        /// </summary>
        public void DisplayRequest(DisplayApplyRequest request)
        {
        }

        public void ApplyRequest(DisplayApplyRequest request)
        {
            ManualResetEvent waitHandle = null;
            string key = null;

            // A linear scan by Url. If several entries share a Url, only the first one met in
            // dictionary enumeration order is answered and signalled.
            foreach (var kvp in DisplayApplyRequestEvents)
            {
                if (kvp.Value.Item1.Url == request.Url)
                {
                    key = kvp.Key;
                    waitHandle = kvp.Value.Item2;
                    break;
                }
            }

            if (waitHandle != null)
            {
                // Remove followed by Add under the same key replaces the stored tuple. The stored
                // request becomes a field-by-field copy, in the gateway type, of the incoming
                // request, while the original wait handle is kept.
                DisplayApplyRequestEvents.Remove(key);
                DisplayApplyRequestEvents.Add(key, new Tuple<GatewayDisplayApplyRequest, ManualResetEvent>(new GatewayDisplayApplyRequest { RequestApplyKind = request.RequestApplyKind, DefaultApplyKind = request.DefaultApplyKind, Caption = request.Caption, Details = request.Details, Timeout = request.Timeout, Url = request.Url }, waitHandle));
                // Set comes after the replacement, so a released waiter reads the updated request
                // rather than the one it registered.
                waitHandle.Set();
            }

            // Raised whether or not a wait entry matched, and it carries the incoming request
            // unchanged.
            if (OnApplyRequest != null)
            {
                OnApplyRequest(this, new DisplayApplyRequestEventArgs { Request = request });
            }
        }

        public void RefreshProxyConfigurationFromConsole(RefreshProxyConfigurationFromConsoleRequest request)
        {
        }

        public void DisplayRebootMessage(DisplayRebootMessageRequest request)
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// A public field with no locking around it. ApplyRequest reads and rewrites it, and the
        /// constructor creates it empty.
        /// </summary>
        public Dictionary<string, Tuple<GatewayDisplayApplyRequest, ManualResetEvent>> DisplayApplyRequestEvents;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Raised at the end of each ApplyRequest call that has at least one subscriber.
        /// </summary>
        public event EventHandler<DisplayApplyRequestEventArgs> OnApplyRequest;
    }

    /// <summary>
    /// Carries the console-side request exactly as ApplyRequest received it.
    /// </summary>
    public class DisplayApplyRequestEventArgs : EventArgs
    {
        public DisplayApplyRequest Request { get; set; }
    }
}
