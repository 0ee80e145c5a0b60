/*
 * Shows or clears the support-information message on the main view, first when started and then
 * every 30 minutes. DisplaySupportInformationIfAvailable stores the view, checks the feed
 * directly, then creates and starts the timer. Each tick stops the timer, runs the same check
 * through MyBackgroundWorker and restarts the timer unless the run was cancelled. The view and
 * timer are static and shared by all callers, so startTimer and stopTimer need
 * DisplaySupportInformationIfAvailable to have run first.
 */
using SeldeVan.Baf.Utility.Proxies;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.ProductIdentification.Ui.Views;
using System;
using System.ComponentModel;
using System.Windows.Threading;

namespace SeldeVan.Waf.ProductIdentification.Ui.Proxies
{
    public static class SupportInformationChecker
    {
        private static DispatcherTimer dispatcherTimer;
        /// <summary>
        /// Holds the view passed most recently to either public method; later timer ticks update
        /// this view.
        /// </summary>
        private static IMainView mainView { get; set; }

        public static void DisplaySupportInformationIfAvailable(IMainView main)
        {
            Tracer.TraceVerboseEntered();

            mainView = main;
            // The first check runs on the calling thread before any timer exists.
            DisplayMessage();

            dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(DispatcherTimer_Tick);
            dispatcherTimer.Interval = new TimeSpan(0, 30, 0);

            startTimer();
        }

        private static void DisplayMessage()
        {
            bool displaySupportInformation = new SupportInformationFeed().DisplaySupportInformation();
            if (displaySupportInformation)
            {
                mainView.DisplaySupportInformation();
            }
            else
            {
                mainView.ResetSupportInformationMessage();
            }
        }

        /// <summary>
        /// Display Support Information message for second line support
        /// </summary>
        /// <param name="main">mainview</param>
        public static void DisplaySecondLineSupportInformationMessage(IMainView main)
        {
            // Does one check with no timer, but also replaces the shared view that later ticks
            // use.
            mainView = main;

            bool displaySupportInformation = new SupportInformationFeed().DisplaySupportInformation();
            if (displaySupportInformation)
            {
                mainView.DisplaySupportInformation();
            }
            else
            {
                mainView.ResetSupportInformationMessage();
            }
        }

        private static void PerformBackgroundProcess()
        {
            try
            {
                Tracer.TraceVerboseEnteredTM($"{nameof(SupportInformationChecker)}", $"{nameof(PerformBackgroundProcess)}");
                var doWorkHandler = new DoWorkEventHandler(DoCheckSupportInformationMessage_DoWork);
                MyBackgroundWorker backgroundWorker = new MyBackgroundWorker(mainView);
                // If the run reports cancellation the timer stays stopped, so periodic checks
                // cease until startTimer is called again.
                backgroundWorker.Run(doWorkHandler, backgroundWorker, out bool wasCancelled);

                if (!wasCancelled)
                {
                    Tracer.TraceVerboseEnteredTM($"{nameof(SupportInformationChecker)}", $"{nameof(PerformBackgroundProcess)}", $"!{nameof(wasCancelled)} && result != null");
                    startTimer();
                }
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                // After a failure the timer is still restarted so periodic checks continue.
                startTimer();
            }
        }

        #region backgroundworker delegates

        private static void DoCheckSupportInformationMessage_DoWork(object sender, DoWorkEventArgs e)
        {
            Tracer.TraceVerboseEnteredTM($"{nameof(SupportInformationChecker)}", $"{nameof(DoCheckSupportInformationMessage_DoWork)}");
            DisplayMessage();
        }

        #endregion backgroundworker delegates

        private static void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            Tracer.TraceVerboseEnteredTM($"{nameof(SupportInformationChecker)}", $"{nameof(DispatcherTimer_Tick)}");

            // Stopping before the check and restarting after it counts the 30 minutes from the end
            // of each check.
            stopTimer();
            PerformBackgroundProcess();
        }

        public static void startTimer()
        {
            Tracer.TraceVerboseEnteredTM($"{nameof(SupportInformationChecker)}", $"{nameof(startTimer)}");

            dispatcherTimer.Start();
        }

        public static void stopTimer()
        {
            Tracer.TraceVerboseEnteredTM($"{nameof(SupportInformationChecker)}", $"{nameof(stopTimer)}");

            dispatcherTimer.Stop();
        }
    }
}
