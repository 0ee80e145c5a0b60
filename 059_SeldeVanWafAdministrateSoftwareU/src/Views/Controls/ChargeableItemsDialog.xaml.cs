using System.Windows;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Services;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls
{
    /// <summary>
    /// Interaction logic for ChargeableItemsDialog.xaml: the chargeable items of the order, for the user to accept.
    /// </summary>
    public partial class ChargeableItemsDialog : IDialogService
    {
        public ChargeableItemsDialog()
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
            this.DialogResult = true;
        }
    }
}
