/*
 * Code-behind for the order-software screen: it shows or hides grid columns when the chosen
 * operation changes and filters the available-software list through a set of named predicates. It
 * also scrolls the outer scroll viewer from inside the grid and opens a dialog when a locked node
 * is selected. Hardware selection changes are passed on to the bound node. In Replace mode,
 * checkboxes that share a CommandParameter value are kept checked or unchecked together. Each
 * filter change rebuilds one combined predicate and assigns it to the default view of
 * _availableSoftwares.Items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using SeldeVan.Baf.Ui.Common.Helpers;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;
using SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls;
using HardwarePartNumberItem = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.HardwarePartNumberItem;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.OrderSoftware
{
    /// <summary>
    /// Interaction logic for OrderSoftwareView.xaml
    /// </summary>
    public partial class OrderSoftwareView : UserControl
    {
        /// <summary>
        /// Key under which the locked-node filter is stored in Filters, so it can be found and
        /// removed later.
        /// </summary>
        private const string LockedFilterKey = "lockedFilter";
        /// <summary>
        /// Named predicates that all have to pass for a row to stay visible in the view.
        /// </summary>
        private readonly Dictionary<string, Predicate<object>> Filters = new Dictionary<string, Predicate<object>>();

        // Constructor
        public OrderSoftwareView()
        {
            this.InitializeComponent();
        }

        private Predicate<object> GetFilter()
        {
            // With no predicates this returns null, which makes the collection view show every
            // item.
            if (!Filters.Values.Any())
            {
                return null;
            }
            // The lambda reads Filters each time it runs, but the view applies it only when Filter
            // is reassigned, so callers set col.Filter again after every change.
            return o => Filters.Values.All(p => p(o));
        }

        private void OrderSoftwareOperationSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_availableSoftwares == null || _availableSoftwares.Items == null) return;

            var viewModel = this.DataContext as MainViewModel;
            if (viewModel == null || viewModel.OrderSoftware == null) return;

            // Replace shows the new part number column and the expander column, then re-syncs the
            // checkboxes that are already checked. Other operations use Hidden, which keeps the
            // columns' layout space.
            if (viewModel.OrderSoftware.Operation == Operation.Replace)
            {
                this.NewPartNoColumn.Visibility = Visibility.Visible;
                this.ExpanderColumn.Visibility = Visibility.Visible;

                ValidateMultiNodeEcuPartNumberControlUnits();
            }
            else
            {
                this.NewPartNoColumn.Visibility = Visibility.Hidden;
                this.ExpanderColumn.Visibility = Visibility.Hidden;

                // Each node that has sub-hardware is collapsed, so no expanded rows remain once
                // the expander column is hidden.
                var nodesToCollapse = viewModel.OrderSoftware.AvailableNodes
                                               .Select(t => new { node = t, hardwareParents = t })
                                               .Where(a => a.node.HasSubHardware);

                foreach (var item in nodesToCollapse)
                {
                    item.hardwareParents.ExpandedNode = false;
                }
            }

            // The filter is reassigned at the end so the view refreshes after the column and
            // expansion changes.
            var col = CollectionViewSource.GetDefaultView(_availableSoftwares.Items) as CollectionView;
            if (col != null) col.Filter = GetFilter();
        }

        private void ShowLockedNodesChecked(object sender, RoutedEventArgs e)
        {
            if (_availableSoftwares == null || _availableSoftwares.Items == null)
            {
                return;
            }

            var col = CollectionViewSource.GetDefaultView(_availableSoftwares.Items) as CollectionView;
            if (col != null)
            {
                // Checking the box removes the locked-node predicate, so locked rows show again.
                if (Filters.ContainsKey(LockedFilterKey))
                {
                    Filters.Remove(LockedFilterKey);
                }
                col.Filter = GetFilter();
            }
        }

        private void ShowLockedNodesUnchecked(object sender, RoutedEventArgs e)
        {
            if (_availableSoftwares == null || _availableSoftwares.Items == null)
            {
                return;
            }

            var col = CollectionViewSource.GetDefaultView(_availableSoftwares.Items) as CollectionView;
            if (col != null)
            {
                // Rows are hidden only when they are HardwarePartNumberItems whose Node is locked.
                // Other items, and items with a null Node, always pass.
                Filters.Add(LockedFilterKey, o =>
                    {
                        var nodeItem = o as HardwarePartNumberItem;
                        return nodeItem == null || nodeItem.Node == null || !nodeItem.Node.IsLocked;
                    });
                col.Filter = GetFilter();
            }
        }

        private void DataGrid_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var control = sender as DataGrid;
            if (control == null)
            {
                return;
            }

            var view = UiHelper.FindVisualParent<MainView>(this);
            if (view == null)
            {
                return;
            }

            var scrl = view.OrderSoftwareVerticalScrollViewer;
            // A forward wheel notch gives a positive Delta (e.g. 120), which lowers the offset by
            // 120 and scrolls the outer viewer up, so the wheel moves the whole page and not just
            // the grid.
            scrl.ScrollToVerticalOffset(scrl.VerticalOffset - e.Delta);
        }

        private void SoftwareSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems == null || e.AddedItems.Count <= 0)
            {
                return;
            }

            var datagrid = sender as DataGrid;
            var window = this.GetParentWindow();

            var selectedNode = e.AddedItems[0] as Node;
            // Only the first newly selected item is looked at, and only a locked Node opens the
            // dialog.
            if (selectedNode != null && selectedNode.IsLocked)
            {
                var dg = sender as DataGrid;
                var nodes = new ObservableCollection<Node>();
                if (dg != null)
                {
                    foreach (var nodeItem in from nodeItem in dg.Items.OfType<HardwarePartNumberItem>() let node = nodeItem.Node where node.IsLocked select nodeItem)
                    {
                        nodes.Add(nodeItem.Node);
                    }
                }
                // Invoke runs the dialog on the UI thread and blocks until it closes; the
                // selection is then cleared, so the locked row does not stay selected and picking
                // it again raises the event once more.
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new ThreadStart(() =>
                    {
                        LockedNodesDialog lockedNodesWindow = new LockedNodesDialog { Owner = window, WindowStartupLocation = WindowStartupLocation.CenterOwner, Topmost = false };
                        lockedNodesWindow.ShowDialog(((MainViewModel)(this.DataContext)).Product);
                        if (datagrid != null)
                        {
                            datagrid.SelectedItem = null;
                        }
                    }));
            }
        }

        private void HardwareComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Checking e.Source makes sure the event came from a ComboBox before the sender's data
            // context is used to notify the node.
            var comboBox = e.Source as ComboBox;
            if (comboBox == null)
            {
                return;
            }

            var dataContext = (sender as FrameworkElement).DataContext;
            var node = dataContext as Node;
            if (node == null)
            {
                return;
            }

            node.OnHardwareSelectionChanged();
        }

        private void SubHardwareComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var comboBox = e.Source as ComboBox;
            if (comboBox == null)
            {
                return;
            }

            var dataContext = (sender as FrameworkElement).DataContext;
            var nodeItem = dataContext as HardwarePartNumberItem;
            if (nodeItem == null)
            {
                return;
            }

            nodeItem.Node.OnHardwareSelectionChanged();
        }

        private void FrameworkElement_OnInitialized(object sender, EventArgs e)
        {
            // Right after the TextBox is initialized, its current Text is written back to the
            // bound source, so the source starts with the value shown.
            var bindingExpression = (sender as TextBox).GetBindingExpression(TextBox.TextProperty);
            if (bindingExpression != null)
            {
                bindingExpression.UpdateSource();
            }
        }

        private void MarkMultiNodeEcuPartNumberCheckBoxes(object sender, RoutedEventArgs e)
        {
            if (_availableSoftwares == null || _availableSoftwares.Items == null) return;

            var viewModel = this.DataContext as MainViewModel;
            if (viewModel == null || viewModel.OrderSoftware == null) return;

            // Syncing happens only in Replace mode; in other operations each checkbox changes only
            // itself.
            if (viewModel.OrderSoftware.Operation == Operation.Replace)
            {
                var checkBox = (CheckBox)sender;
                this.ApplyMultiNodeEcuPartNumberValidation(checkBox, checkBox.IsChecked ?? false);
            }
        }

        private void ValidateMultiNodeEcuPartNumberControlUnits()
        {
            // When Replace is chosen, each checked box that has a CommandParameter pushes its
            // checked state to its peers; unchecked boxes change nothing here.
            var checkedBoxes = UiHelper.FindChildren<CheckBox>(this._availableSoftwares)
                .Where(i => i.CommandParameter != null);

            foreach (var checkBox in checkedBoxes)
            {
                if (checkBox.IsChecked == true)
                {
                    this.ApplyMultiNodeEcuPartNumberValidation(checkBox, true);
                }
            }
        }

        private void ApplyMultiNodeEcuPartNumberValidation(CheckBox checkBox, bool isChecked)
        {
            // Peers are matched by the string form of CommandParameter. For example, checking one
            // box whose parameter is "A" checks every other box whose parameter is "A", while
            // boxes with null or empty parameters are skipped.
            if (checkBox == null || checkBox.CommandParameter == null || string.IsNullOrEmpty(checkBox.CommandParameter.ToString())) return;

            var checkBoxes = UiHelper.FindChildren<CheckBox>(this._availableSoftwares)
                .Where(i => i.CommandParameter != null && (!string.IsNullOrEmpty(i.CommandParameter.ToString())));

            foreach (var item in checkBoxes)
            {
                if (item.CommandParameter.ToString().Equals(checkBox.CommandParameter.ToString()))
                {
                    item.IsChecked = isChecked;
                }
            }
        }

    }
}
