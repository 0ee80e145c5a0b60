/*
 * Adds an attached AutoScrollIntoView flag for DataGrid. Setting the flag to true subscribes the
 * grid to RowDetailsVisibilityChanged, and setting it to false removes that handler. When the
 * selected row's details become visible, a scroll to the selected item is queued on the dispatcher
 * at Loaded priority. The queued call updates layout and then scrolls, so the expanded details are
 * brought into view.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    public class ScrollIntoViewBehavior
    {
        /// <summary>
        /// The default is false, and the change callback runs only when the value actually changes.
        /// As a result, each subscription is matched by at most one removal.
        /// </summary>
        public static readonly DependencyProperty AutoScrollIntoViewProperty =
            DependencyProperty.RegisterAttached(
                "AutoScrollIntoView",
                typeof(bool),
                typeof(ScrollIntoViewBehavior),
                new UIPropertyMetadata(false, OnAutoScrollIntoViewWhenSelectionChanged));

        public static bool GetAutoScrollIntoView(DataGrid dataGrid)
        {
            return (bool)dataGrid.GetValue(AutoScrollIntoViewProperty);
        }

        public static void SetAutoScrollIntoView(DataGrid dataGrid, bool value)
        {
            dataGrid.SetValue(AutoScrollIntoViewProperty, value);
        }

        private static void OnAutoScrollIntoViewWhenSelectionChanged(
            DependencyObject depObj,
            DependencyPropertyChangedEventArgs e)
        {
            // Does nothing when the property is set on anything other than a DataGrid.
            if (!(depObj is DataGrid dataGrid) || !(e.NewValue is bool))
            {
                return;
            }

            if ((bool)e.NewValue)
            {
                dataGrid.RowDetailsVisibilityChanged += OnDataGridRowDetailsVisibilityChanged;
            }
            else
            {
                dataGrid.RowDetailsVisibilityChanged -=
                    OnDataGridRowDetailsVisibilityChanged;
            }
        }

        private static void OnDataGridRowDetailsVisibilityChanged(
            object sender,
            DataGridRowDetailsEventArgs e)
        {
            if (!(sender is DataGrid dataGrid))
            {
                return;
            }

            if (dataGrid.SelectedItem == null)
            {
                return;
            }

            if (e.Row == null)
            {
                return;
            }

            // Acts only when the row whose details changed is the selected row and its details
            // were shown rather than hidden.
            if (dataGrid.SelectedItem == e.Row.Item
                && e.Row.DetailsVisibility == Visibility.Visible)
            {
                // Uso esto para que la barra se mueva en el proximo update.
                dataGrid.Dispatcher.BeginInvoke(
                    DispatcherPriority.Loaded,
                    new System.Action<DataGrid>(ScrollItemIntoView),
                    dataGrid);
            }
        }

        private static void ScrollItemIntoView(DataGrid dataGrid)
        {
            // Checked again because the selection can be cleared between the time the call is
            // queued and the time it runs.
            if (dataGrid.SelectedItem == null)
            {
                return;
            }

            // Esto es lo único que necesito para que scroll de verdad.
            dataGrid.UpdateLayout();
            // UpdateLayout before ScrollIntoView makes the grid measure the newly shown details
            // first, so the scroll takes their height into account.
            dataGrid.ScrollIntoView(dataGrid.SelectedItem);
        }
    }
}
