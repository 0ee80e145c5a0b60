using System.Windows;
using System.Windows.Controls;
using SeldeVan.Installer.Bootstrapper.ViewModel;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            InitializeComponent();
        }

        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as LoginViewModel;
            if (viewModel != null)
            {
                viewModel.Password = ((PasswordBox)sender).Password;
            }
        }
    }
}
