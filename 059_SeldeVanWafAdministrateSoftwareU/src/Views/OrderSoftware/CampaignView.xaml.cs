/*
 * Code-behind for a WPF user control that watches a campaign list: choosing a locked campaign
 * opens a modal dialog centred on the host window, passes it the main view model's product, and
 * clears the selection once the dialog closes.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.OrderSoftware
{
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
    using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls;

    /// <summary>
    /// Interaction logic for CampaignView.xaml
    /// </summary>
    public partial class CampaignView : UserControl
    {
        public CampaignView()
        {
            this.InitializeComponent();
        }

        private void SoftwareSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                ListView listView = sender as ListView;
                Window parentWindow = this.GetParentWindow();
                var selectedCampaign = e.AddedItems[0] as Campaign;
                // Only the first added item is checked, and items that are not a Campaign are
                // ignored.
                if (selectedCampaign != null && selectedCampaign.IsLocked)
                {
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                    {
                        var dialogView = new LockedNodesDialog
                        {
                            Owner = parentWindow,
                            WindowStartupLocation = WindowStartupLocation.CenterOwner,
                            Topmost = false
                        };
                        // The cast assumes the DataContext is a MainViewModel and throws for any
                        // other type.
                        dialogView.ShowDialog(((MainViewModel)DataContext).Product);

                        if (listView != null)
                        {
                            // Clearing the selection raises this handler again with no added
                            // items, so it returns at once and a locked campaign never stays
                            // selected.
                            listView.SelectedItem = null;
                        }
                    }));
                }
            }
        }
    }
}
