/*
 * Hosts the root WPF user control for the logged product data UI, tied to the one presenter given
 * at construction. Construction refreshes the presenter's view model before InitializeComponent
 * loads the XAML. A wait cursor is shown from then until the Loaded handler clears it. The
 * instance is recorded as Current, and CloseSubView removes a sub-view from the content panel and
 * shows the main panel again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.LoggedProductData.Ui.Presenters;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;

namespace SeldeVan.Waf.LoggedProductData.Ui.Views
{
    public partial class MainView : UserControl, IMainView, IParentView
    {
        private const string _typeName = "MainView";
        /// <summary>
        /// Set in InitUi, so Current returns the most recently initialized view, or null before any
        /// has been built.
        /// </summary>
        private static MainView mainView;
        private readonly IMainViewPresenter mainViewPresenter;

        /// <summary>
        /// Builds a new presenter through Main, which also replaces the presenter held in Main's
        /// static field.
        /// </summary>
        public MainView()
            : this(Main.InitializeMainViewPresenter())
        {
        }

        public MainView(IMainViewPresenter mainViewPresenter)
        {
            if (mainViewPresenter == null)
            {
                throw new ArgumentNullException();
            }

            this.mainViewPresenter = mainViewPresenter;
            InitUi();
        }

        public static MainView Current
        {
            get { return mainView; }
        }

        public void CloseSubView(System.Windows.Controls.Panel view)
        {
            // Removes the given panel from the content area, then shows the main panel again.
            this.contentPanel.Children.Remove(view);
            this.MainPanel.Visibility = Visibility.Visible;
        }

        public void InitUi()
        {
            Tracer.TraceVerboseEntered();
            mainView = this;

            this.Cursor = Cursors.Wait;
            try
            {
                // A failure here is traced and reported, but it does not stop construction, and
                // the XAML is still loaded below.
                this.mainViewPresenter.RefreshViewModel();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                ErrorHandler.Instance.HandleException(ex, Texts.strMessageBoxTitle, Texts.msgSystemExceptionOccured, ButtonDefinition.Close, UserMessageType.Error);
            }

            InitializeComponent();
            // The handler resets the cursor once WPF has laid out and rendered the control.
            this.Loaded += MainView_Loaded;

            Tracer.TraceVerboseLeaving();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            // Null restores the default cursor, ending the wait cursor set in InitUi.
            this.Cursor = null;
            Tracer.TraceInformation("UI Loaded");
            Tracer.TraceVerboseLeaving();
        }

        private void HandleException(Exception ex)
        {
            // Info exceptions are shown without tracing. Warnings are traced as warnings. Anything
            // else is traced and passed to the shared error handler with the exception's own
            // message.
            if (ex is UserInfoException)
            {
                UserMessageDialog.Show(UserMessageType.Info, Texts.strMessageBoxTitle, ex.Message, ButtonDefinition.Close);
            }
            else if (ex is UserWarningException)
            {
                Tracer.TraceWarning(ex.Message);
                UserMessageDialog.Show(UserMessageType.Warning, Texts.strMessageBoxTitle, ex.Message, ButtonDefinition.Close);
            }
            else
            {
                Tracer.TraceException(ex);
                ErrorHandler.Instance.HandleException(ex, Texts.strMessageBoxTitle, ex.Message, ButtonDefinition.Close, UserMessageType.Error);
            }
        }
    }
}
