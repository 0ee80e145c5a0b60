using System.Windows;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Services;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls
{
    /// <summary>
    /// Interaction logic for AccessoryKitDialog.xaml: the hardware the accessory kit needs; confirmed once a new part number is entered.
    /// </summary>
    public partial class AccessoryKitDialog : IDialogService
    {
        public AccessoryKitDialog()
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
            var mainViewModel = this.DataContext as MainViewModel;
            if (mainViewModel != null && mainViewModel.CanConfirmHardwareUpdate)
            {
                this.DialogResult = true;
            }
        }
    }
}
