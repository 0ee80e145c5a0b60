using System.Windows;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Services;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls
{
    /// <summary>
    /// Interaction logic for ValidateSerialNumberDialog.xaml: the serial number of the Android node, re-entered and checked before a replace order.
    /// </summary>
    public partial class ValidateSerialNumberDialog : IDialogService
    {
        public ValidateSerialNumberDialog()
        {
            InitializeComponent();
        }

        public bool ShowDialog(object dataContext)
        {
            if (this.Owner == null && Application.Current != null && Application.Current.MainWindow != this)
            {
                this.Owner = Application.Current.MainWindow;
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            this.DataContext = dataContext;

            return this.ShowDialog() == true;
        }

        public void CloseDialog()
        {
            this.Close();
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            var node = this.DataContext as Node;
            if (node != null && node.IsSerialNumberValid)
            {
                this.DialogResult = true;
                return;
            }

            this.ErrorText.Visibility = Visibility.Visible;
        }
    }
}
