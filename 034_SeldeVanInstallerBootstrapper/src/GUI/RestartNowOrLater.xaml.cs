using System.Windows;
using SeldeVan.Installer.Bootstrapper.ViewModel;

namespace SeldeVan.Installer.GUI
{
    /// <summary>
    /// Asks whether to restart the computer now or later.
    /// </summary>
    public partial class RestartNowOrLater : Window, IClosable
    {
        public RestartNowOrLater()
        {
            InitializeComponent();
            DataContext = new ViewModelLocator().RestartNowLaterViewModel;
        }

        private void OnLaterClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
