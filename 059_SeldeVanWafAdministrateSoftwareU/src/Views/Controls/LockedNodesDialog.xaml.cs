using System.Linq;
using System.Windows;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Services;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls
{
    /// <summary>
    /// Interaction logic for LockedNodesDialog.xaml: the locked control units of the product and who locked them.
    /// </summary>
    public partial class LockedNodesDialog : IDialogService
    {
        public LockedNodesDialog()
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
            var product = dataContext as Product;
            this.LockedNodesGrid.ItemsSource = product == null ? null : product.CentralNodes.Where(n => n.IsLocked).ToList();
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
