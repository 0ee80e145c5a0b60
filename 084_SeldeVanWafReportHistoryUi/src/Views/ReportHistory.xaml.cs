/*
 * Code-behind of the report history control. It creates the view model with real service and image
 * providers, binds it and applies shared styles. It then triggers the first data load and routes
 * row detail clicks to the view model's popup.
 */
using System;
using System.Windows;

using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ReportHistory.Ui.Common.Resources;
using SeldeVan.Waf.ReportHistory.Ui.Domain;
using SeldeVan.Waf.ReportHistory.Ui.Proxies;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ReportHistory.Ui.Views
{
    /// <summary>
    /// Interaction logic for ReportHistory.xaml
    /// </summary>
    public partial class ReportHistory
    {
        #region Private Fields

        private readonly ReportHistoryViewModel viewModel;

        #endregion Private Fields

        #region C'Tors

        public ReportHistory()
        {
            Tracer.TraceVerboseEntered();
            InitializeComponent();
            // Bindings format values using the element's Language, so dates follow the current
            // culture rather than WPF's default en-US.
            Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag);
            viewModel = new ReportHistoryViewModel(new ServiceFactory(), new ImageProvider());
            DataContext = viewModel;
            InitializeStyles();
            // The first load runs synchronously inside the constructor, after DataContext is set.
            viewModel.LoadInfoExecute();
            Tracer.TraceVerboseLeaving();
        }
        #endregion C'Tors
        #region Private Methods

        private void InitializeStyles()
        {
            // A missing resource key makes FindResource throw, which skips every remaining style
            // assignment; the failure is only traced.
            try
            {

                Style = (Style)FindResource("waf:UserControl");
                toolbar.Style = (Style)FindResource("waf:ToolBar");

                lblRefresh.Style = (Style)FindResource("waf:ToolBarLabel");


                fcnRefresh.Style = (Style)FindResource("waf:ToolBarItem");


                lblsystemgenerated.Style = (Style)FindResource("waf:Header3TextBlock");
                lblusergenerated.Style = (Style)FindResource("waf:Header3TextBlock");


                fcnClose.Style = (Style)FindResource("waf:Button");
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
        }

        private void fncDetailes2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each details button carries its row item in Tag; SelectedItem must be set before
                // OpenDocument, which reads it.
                viewModel.SelectedItem = (sender as System.Windows.Controls.Button).Tag as ReportingStatusItemExtended;
                viewModel.OpenDocument();
            }
            catch (Exception ex)
            {
                ErrorHandler.Instance.HandleException(ex);
            }
        }
        #endregion Private Methods
    }
}
