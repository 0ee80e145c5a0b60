/*
 * Drives the support report flow for the main window. It asks the reporting manager to enqueue a
 * support report, hides the window, asks the security service for the current login mode and shows
 * an information box whose text depends on that mode. Any exception along the way shows a generic
 * error box instead. In every case the application shuts down at the end, so SendReport is a
 * one-shot call. The four dependency properties give the window bindable title and progress
 * values, but nothing here writes them.
 */
using System.Windows;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ReportingService.Ui.Proxies;
using SeldeVan.Waf.ReportingService.UI.Domains.ReportingServiceDomain;
using SeldeVan.Waf.ReportingService.UI.Common.Resources;
using System;
using System.Windows.Threading;
using Action = System.Action;



namespace SeldeVan.Waf.ReportingService.UI.Views
{
    public class ProgressWindowViewModel : DependencyObject
    {
        private readonly IReportingServiceManager _manager;
        private readonly Dispatcher _currentDispatcher;
        #region Dependency Properties
    
        public static readonly DependencyProperty TitleProperty =
                    DependencyProperty.Register("Title", typeof(string), typeof(ProgressWindowViewModel), new UIPropertyMetadata());

        public static readonly DependencyProperty CurrentProperty =
            DependencyProperty.Register("Current", typeof(int), typeof(ProgressWindowViewModel), new UIPropertyMetadata());

        public static readonly DependencyProperty TotalProperty =
            DependencyProperty.Register("Total", typeof(int), typeof(ProgressWindowViewModel), new UIPropertyMetadata());

        public static readonly DependencyProperty ProgressDescriptionProperty =
            DependencyProperty.Register("ProgressDescription", typeof(string), typeof(ProgressWindowViewModel), new UIPropertyMetadata());
        #endregion

        #region Constructor
        public ProgressWindowViewModel(IReportingServiceManager manager)
        {
            _manager = manager;
            // Dispatcher.CurrentDispatcher belongs to whichever thread runs the constructor, so
            // the next lines act on that thread's queue.
            _currentDispatcher = Dispatcher.CurrentDispatcher;
            // The factory field is static, so each new instance replaces the factory shared by all
            // instances.
            serviceFactory = new ServiceFactory();
            // An empty action invoked at Render priority from the dispatcher's own thread runs a
            // nested frame until it completes. Pending work at Render priority or higher, such as
            // layout, is therefore processed before the constructor returns.
            _currentDispatcher.Invoke(DispatcherPriority.Render, (Action)(() => { }));
        }
        #endregion

        private static IServiceFactory serviceFactory;

        #region Public Properties

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public int Current
        {
            get { return (int)GetValue(CurrentProperty); }
            set { SetValue(CurrentProperty, value); }
        }

        public int Total
        {
            get { return (int)GetValue(TotalProperty); }
            set { SetValue(TotalProperty, value); }
        }

        public string ProgressDescription
        {
            get { return (string)GetValue(ProgressDescriptionProperty); }
            set { SetValue(ProgressDescriptionProperty, value); }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Triggers send support report.
        /// </summary>
        public void SendReport(bool logSupportReport)
        {
            try
            {
                // The report is enqueued before the window is hidden. If enqueueing throws, the
                // window stays visible behind the error box.
                _manager.SendSupportReport();

                // Hide dialog, as we don't want to show progress
                Application.Current.MainWindow.Hide();

                IService<ISecurityService> securitySvcProxy = serviceFactory.GetSecurityService();
                var loginRequest = new LoginModeRequest();
                LoginModeResponse currentLoginModeResponse = securitySvcProxy.Proxy.GetCurrentLoginMode(loginRequest);
                var currentLoginMode = currentLoginModeResponse.LoginMode;

                // Only LoginMode.R003 shows the forwarded text. Every other mode shows the
                // no-connectivity text, although the report was enqueued in both cases.
                if (currentLoginMode == LoginMode.R003)
                {
                    WafMessageBox.Show(WafMessageBox.MessageType.Information, UiTexts.strReportSent, UiTexts.strReportSent_Hdr);
                    // Both branches trace the same OK message. The logSupportReport flag only
                    // controls tracing, never which box is shown.
                    if (logSupportReport)
                    {
                        Tracer.TraceBusinessTask("Support Report created - OK");
                    }
                }
                else
                {
                    WafMessageBox.Show(WafMessageBox.MessageType.Information, UiTexts.strNoConnectivityException,
                        UiTexts.strNoConnectivityException_Hdr);
                    if (logSupportReport)
                    {
                        Tracer.TraceBusinessTask("Support Report created - OK");
                    }
                }
            }
            catch (Exception)
            {
                // The error box uses the window title as its caption. NOK is traced only when
                // logSupportReport is set.
                WafMessageBox.Show(WafMessageBox.MessageType.Error, UiTexts.strOtherException, UiTexts.strTitle);
                if (logSupportReport)
                {
                    Tracer.TraceBusinessTask("Support Report created - NOK");
                }
            }

            
            // Reached after either outcome, so the application always ends after one report
            // attempt. An exception thrown by the error box itself would skip this line.
            Application.Current.Shutdown();
        }
        #endregion
    }
}
