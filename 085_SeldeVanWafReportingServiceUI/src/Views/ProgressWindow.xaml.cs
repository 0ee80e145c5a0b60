/*
 * Window that shows the sending of a support report with a progress bar. It owns a
 * ReportingServiceManager on a fresh ServiceFactory and passes it to its view model, which does
 * the sending. Two entry points start a send: the Yes button passes false, while Send, called by
 * App, makes the hidden window visible and passes true. Pressing No or closing the window shuts
 * the whole application down.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SeldeVan.Waf.ReportingService.UI.Domains.ReportingServiceDomain;
using SeldeVan.Waf.ReportingService.Ui.Domains.UserData;
using SeldeVan.Waf.ReportingService.UI.Common.Resources;
using SeldeVan.Waf.ReportingService.Ui.Proxies;

namespace SeldeVan.Waf.ReportingService.UI.Views
{
  public partial class ProgressWindow : Window
  {
    #region Private Members

    private ProgressWindowViewModel _vm;
    private ReportingServiceManager _manager = new ReportingServiceManager(new ServiceFactory());

    #endregion Private Members

    #region Construction

    public ProgressWindow()
    {
      InitializeComponent();

      _vm = new ProgressWindowViewModel(_manager);
      DataContext = _vm;

      InitializeStyles();
      InitializeCaptions();
    }

    private void YesButton_Click(object sender, RoutedEventArgs e)
    {
      // Both buttons are disabled first, so a second click cannot start another send.
      YesButton.IsEnabled  = false;
      NoButton.IsEnabled = false;
      progressBarReporting.Visibility = Visibility.Visible;
      _vm.SendReport(false);
    }

    private void NoButton_Click(object sender, RoutedEventArgs e)
    {
      // Exits with the default exit code 0.
      Application.Current.Shutdown();
    }



    #endregion Construction

    #region Private Methods

    /// <summary>
    /// Runs after App has set the UI culture, so UiTexts gives the captions in the user's language.
    /// </summary>
    private void InitializeCaptions()
    {
      YesButton.Content = UiTexts.YesButton;
      NoButton.Content = UiTexts.NoButton;
    }

    private void InitializeStyles()
    {
      // One try covers all the lookups, so a missing resource skips the remaining styles and the
      // focus on Yes.
      try
      {
        Style = (Style)FindResource("waf:MessageBox");

        MessagePanel.Style = (Style)FindResource("waf:MessageBoxPanel");
        ProgressWindowContentPanel.Style = (Style)FindResource("waf:PageContentPanel");

        lblProgressDescription.Style = (Style)FindResource("waf:MessageBoxTextBlock");
        progressBarReporting.Style = (Style)FindResource("waf:MessageBoxProgressBar");

        YesButton.Style = (Style)FindResource("waf:MessageBoxButton");
        ButtonBorder.Style = (Style)FindResource("waf:MessageBoxButtonBorder");
        YesButton.Focus();

        NoButton.Style = (Style)FindResource("waf:MessageBoxButton");
      }
      catch (Exception)
      {
        // Cannot change style - do nothing and leave the default style
      }
    }

    #endregion Private Methods

    #region Public Methods

    public void Send(bool logSupportReport)
    {
      YesButton.IsEnabled  = false;
      NoButton.IsEnabled = false;
      progressBarReporting.Visibility = Visibility.Visible;

      Visibility = Visibility.Visible;

      _vm.SendReport(logSupportReport);
    }

    #endregion Public Methods

    private void Window_Closed(object sender, EventArgs e)
    {
      Application.Current.Shutdown();
    }
  }
}
