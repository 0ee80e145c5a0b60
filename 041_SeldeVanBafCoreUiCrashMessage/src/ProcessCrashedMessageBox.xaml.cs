/*
 * Window shown after a monitored process has crashed. It decides, from the service monitor's
 * status, whether to offer a restart, show a fatal message or just close. The constructor applies
 * skin styles and the UI culture, fills in texts and images, and queues the connection attempt. If
 * the monitor is still starting, the window subscribes and waits for a pushed status. Every
 * evaluated status ends the same way: the proxy is released and the window closes.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

using SeldeVan.Baf.Core.Ui.CrashMessage.Common.Resources;
using SeldeVan.Baf.Core.Ui.CrashMessage.Domain.ServiceMonitor;
using SeldeVan.Baf.Core.Ui.CrashMessage.Properties;
using SeldeVan.Baf.Core.Ui.Common.Resources;
using SeldeVan.Baf.Core.Ui.Views;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.Core.Ui.CrashMessage
{
    /// <summary>
    /// Interaction logic for ProcessCrashedMessageBox.xaml
    /// </summary>
    public partial class ProcessCrashedMessageBox : Window
    {
        /// <summary>
        /// Set in ConnectToServiceMonitor and cleared by ReleaseProxy. While the window waits for a
        /// status change it holds the open duplex channel.
        /// </summary>
        private ServiceMonitorProxy proxy;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessCrashedMessageBox"/> class.
        /// </summary>
        public ProcessCrashedMessageBox()
        {
            InitializeComponent();

            // Styles must be loaded first, because InitializeStyles merges the skin dictionaries
            // that its FindResource lookups need.
            InitializeStyles();
            SetCurrentUICulture();

            // UiTexts is read only after SetCurrentUICulture, so the strings can come from the
            // selected UI culture.
            this.Title = UiTexts.strError;
            this.Icon = Images.GetImageSource(Images.IconType.BafError);

            this.HeaderTextBlock.Text = UiTexts.hdrCrashMessage;
            this.MessageTextBlock.Text = UiTexts.msgCrashMessage;
            this.AnimatedBar.IsIndeterminate = true;

            this.MessageImage.Source = Images.GetImageSource(Images.ImageTypeLarge.BafError);

            // Background priority runs the connection after layout and rendering work already
            // queued. The window can appear before the possibly slow service call.
            this.Dispatcher.BeginInvoke(new Action(ConnectToServiceMonitor), DispatcherPriority.Background);
        }

        private void SetCurrentUICulture()
        {
            // Fail-safe initialization.
            // If the language can't be set, the error is only traced
            // and the current culture is kept.
            try
            {
                // The configured default language is applied first, so it remains in effect if the
                // command-line culture below is invalid.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Settings.Default.DefaultLanguage);

                string[] args = Environment.GetCommandLineArgs();

                // Element 0 of GetCommandLineArgs is the program itself. For example,
                // "CrashMessage.exe de-DE" gives args[1] = "de-DE".
                if (args.Length > 1)
                {
                    string userSelectedLanguage = args[1];

                    Tracer.TraceVerbose("Setting argument {0} language.", userSelectedLanguage);

                    // Sets the desired UI culture to CrashMessage application
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(userSelectedLanguage);
                }
            }
            catch (System.Exception exception)
            {
                Tracer.TraceException(exception, "It was not possible to set language to CrashMessage.");
            }
        }

        private void ConnectToServiceMonitor()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                this.proxy = new ServiceMonitorProxy();
                // The first call on the channel opens the connection. Any connection or service
                // failure lands in the catch below and is treated as UnknownEror.
                ServiceMonitorStatus status = this.proxy.GetStatus();

                if (status == ServiceMonitorStatus.Starting)
                {
                    Tracer.TraceVerbose("ServiceMonitor is starting services. Subscribing to events...");

                    // The handler is attached before Subscribe, so a status pushed right after
                    // subscribing is not missed.
                    this.proxy.StatusChanged += this.ProxyStatusChanged;
                    this.proxy.Subscribe();
                }
                else
                {
                    // Any status other than Starting is final at this point and closes the window
                    // at once.
                    this.EvaluateServiceStatus(status);
                }
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                this.EvaluateServiceStatus(ServiceMonitorStatus.UnknownEror);
            }

            Tracer.TraceVerboseLeaving();
        }

        private void ProxyStatusChanged(object sender, StatusChangedEventArgs e)
        {
            Tracer.TraceVerbose("ServiceMonitor status changed to {0}", e.Status);

            // The evaluation is queued on the window's dispatcher instead of running inside the
            // service callback. It also captures e.Status for later use.
            this.Dispatcher.BeginInvoke(new Action(() => this.EvaluateServiceStatus(e.Status)));
        }

        /// <summary>
        /// Terminal step for every path. Online offers a restart, Closed does nothing, and
        /// UnknownEror shows a warning. A status with no case, such as Starting arriving through a
        /// callback, just closes. Exceptions are traced, and the finally block always releases the
        /// proxy and closes the window.
        /// </summary>
        private void EvaluateServiceStatus(ServiceMonitorStatus status)
        {
            try
            {
                switch (status)
                {
                    case ServiceMonitorStatus.Online:
                        Tracer.TraceVerbose("ServiceMonitor is online. Will try to continue...");
                        this.RestartTechTool();
                        break;

                    case ServiceMonitorStatus.Closed:
                        Tracer.TraceVerbose("ServiceMonitor was manually closed. Will shut down...");
                        // Nothing else to do.
                        break;

                    case ServiceMonitorStatus.UnknownEror:
                        Tracer.TraceVerbose("ServiceMonitor found an irrecoverable error. Closing...");
                        BafMessageBox.Show(
                            BafMessageBox.MessageType.Warning,
                            UiTexts.msgIrrecoverableError,
                            UiTexts.hdrCrashMessage,
                            new System.Collections.Generic.List<string> { UiTexts.fcnOk });
                        break;
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                this.ReleaseProxy();
                this.Close();
            }
        }

        private void ReleaseProxy()
        {
            if (this.proxy == null)
            {
                return;
            }

            // Unhooking first stops a late callback from queuing a second evaluation on a closing
            // window.
            this.proxy.StatusChanged -= this.ProxyStatusChanged;
            IDisposable disposable = this.proxy as IDisposable;
            // The field is cleared before disposing, so a repeated call returns early even if
            // Dispose throws.
            this.proxy = null;

            if (disposable != null)
            {
                try
                {
                    disposable.Dispose();
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
            }
        }

        private void InitializeStyles()
        {
            Tracer.TraceVerboseEntered();

            // InitSkin replaces the application's merged resource dictionaries. If a key below is
            // still missing, FindResource throws.
            SkinManager.InitSkin();

            this.Style = (Style)this.FindResource("baf:MessageBox");
            this.MessagePanel.Style = (Style)this.FindResource("baf:MessageBoxPanel");
            this.HeaderTextBlock.Style = (Style)this.FindResource("baf:MessageBoxHeaderTextBlock");
            this.MessageTextBlock.Style = (Style)this.FindResource("baf:MessageBoxTextBlock");
            this.AnimatedBar.Style = (Style)this.FindResource("baf:LoadingProgressBar");
            this.MessageImage.Style = (Style)this.FindResource("baf:MessageBoxImage");

            Tracer.TraceVerboseLeaving();
        }

        private void RestartTechTool()
        {
            bool? result = BafMessageBox.Show(
                BafMessageBox.MessageType.Warning,
                UiTexts.msgRestartMessage,
                UiTexts.hdrCrashMessage,
                new System.Collections.Generic.List<string> { UiTexts.fcnRestart, UiTexts.fcnClose },
                MessageBoxResult.Yes);

            // A null or false result, for example when the dialog is dismissed, skips the restart.
            // The window still closes afterward in EvaluateServiceStatus.
            if (!result.HasValue || !result.Value)
            {
                Tracer.TraceWarning("User cancelled restarting Tech Tool.");
                return;
            }

            Tracer.TraceInformation("Starting {0}", Settings.Default.ExecutableName);
            // Starts the configured executable name. A failure here is caught and traced by
            // EvaluateServiceStatus.
            System.Diagnostics.Process.Start(Settings.Default.ExecutableName);
        }
    }
}
