/*
 * Login dialog whose data context must be a LoginWindowViewModel; a successful login closes it and
 * errors appear in a message box.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SeldeVan.Waf.ReportingService.UI.ViewModels;

namespace SeldeVan.Waf.ReportingService.UI.Views
{
  public partial class LoginWindow : Window
  {
    /// <summary>
    /// The context is set before InitializeComponent. Passing any other object throws
    /// InvalidCastException at the event hookups.
    /// </summary>
    public LoginWindow(object dataContext)
    {
      DataContext = dataContext;
      InitializeComponent();
      InitializeStyles();
      ((LoginWindowViewModel)dataContext).OnLogin += LoginWindow_OnLogin;
      ((LoginWindowViewModel)dataContext).OnError += LoginWindow_OnError;
    }

    private void LoginWindow_OnError(string message)
    {
      WafMessageBox.Show(WafMessageBox.MessageType.Error, message);
    }

    private void LoginWindow_OnLogin()
    {
      // Closing ends ShowDialog in App.EnsureConnection, which then checks IsOnline.
      Close();
    }

    private void InitializeStyles()
    {
      Style = (Style)FindResource("waf:MessageBox");

      okButton.Style = (Style)FindResource("waf:MessageBoxButton");
      cancelButton.Style = (Style)FindResource("waf:MessageBoxButton");
      userIdLabel.Style = (Style)FindResource("waf:MessageBoxTextBlock");
      passwordLabel.Style = (Style)FindResource("waf:MessageBoxTextBlock");
    }
  }
}
