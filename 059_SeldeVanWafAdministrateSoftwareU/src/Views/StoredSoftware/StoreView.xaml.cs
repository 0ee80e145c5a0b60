using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.StoredSoftware
{
    /// <summary>
    /// Interaction logic for StoreView.xaml
    /// </summary>
    public partial class StoreView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StoreView"/> class.
        /// </summary>
        public StoreView()
        {
            this.InitializeComponent();
        }

        private void StoredSoftwareCheckBoxClick(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = e.Source as CheckBox;
            if (checkBox != null)
            {
                if (!checkBox.IsChecked.HasValue)
                {
                    checkBox.IsChecked = false;
                }
            }
        }
    }
}
