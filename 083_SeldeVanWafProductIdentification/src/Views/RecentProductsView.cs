/*
 * Shows the presenter's recently selected products in a grid and lets the user pick one, remove
 * it, refresh its central data singly or all at once, limit the list to their own selections, or
 * print the view. The constructor binds the grid to the presenter's collection and sets the
 * starting button states. The Loaded handler then attaches the click, selection, key and mouse
 * handlers, so those only run once the control is loaded. Button enablement is worked out again on
 * each grid selection change and after every remove or refresh. Confirming a row copies it into
 * the product given to the constructor through ReloadData and closes the parent window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.Printing;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Utility.Ui;
using CollectionViewSource = System.Windows.Data.CollectionViewSource;
using DataGrid = System.Windows.Controls.DataGrid;
using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    [ExcludeFromCodeCoverage]
    public partial class RecentProductsView : UserControl
    {
        #region "  PRIVATE AND PUBLIC MEMBERS  "

        /// <summary>
        /// Owns the recent-products collection, the companies, the current user and current
        /// product, and carries out the deletes and central-data refreshes asked for by this view.
        /// </summary>
        private IMainViewPresenter mainViewPresenter;
        /// <summary>
        /// Receives the chosen row's data through ReloadData when the user confirms a selection.
        /// </summary>
        private IEswpsProduct product;

        #endregion

        #region "  INITIALIZATION MEMBERS  "

        /// <summary>
        /// These flags are set from the presenter's companies before the grid is filled. The grid's
        /// DataContext is this view, so its bindings can read them.
        /// </summary>
        public bool HasCompany { get; set; }
        public bool HasElectricalSystem { get; set; }
        public bool HasProductType { get; set; }
        public bool HasModel { get; set; }

        /// <summary>
        /// Only stores the presenter. It does not call InitializeComponent, so the named controls
        /// are not created along this path.
        /// </summary>
        private RecentProductsView(IMainViewPresenter mainViewPresenter)
        {
            this.mainViewPresenter = mainViewPresenter;
        }

        /// <summary>
        /// InitializeComponent must run before any named control is touched, because those fields
        /// are only set by it.
        /// </summary>
        public RecentProductsView(IEswpsProduct product, IMainViewPresenter mainViewPresenter)
        {
            this.mainViewPresenter = mainViewPresenter;
            this.product = product;

            InitializeComponent();

            // The column flags are computed before ItemsSource is assigned, so the grid already
            // sees them when it first builds its rows.
            SetColumnsVisibilityToRecentlySelectedCompanies();
            this.RefreshRecentProductImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Update);
            this.RefreshAllRecentProductsImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Update);
            this.RemoveRecentProductImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Delete);
            this.PrintAllRecentProductsImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Printer);

            // The grid shows the presenter's own collection. The filter and the refreshes later in
            // this view act on that collection's default view.
            this.RecentlySelectedProductsTable.ItemsSource = this.mainViewPresenter.RecentlySelectedProducts;

            // No row is selected yet, so the row actions start disabled. Refresh All depends only
            // on the list size: with 0 items it stays off, with 3 it is on.
            this.RefreshProductButton.IsEnabled = false;
            this.RefreshAllProductsButton.IsEnabled = this.mainViewPresenter.RecentlySelectedProducts.Count > 0;
            this.RemoveProductButton.IsEnabled = false;
            this.PrintButton.IsEnabled = true;
            this.OkButton.IsEnabled = false;

            // The appended key hints match the shortcuts handled in
            // RecentProductsView_PreviewKeyDown.
            this.RefreshProductButtonToolTip.MessageText += " (F5)";
            this.PrintButtonToolTip.MessageText += " (Ctrl+P)";

            this.TopToolBar.Loaded += TopToolBar_Loaded;
            this.Loaded += RecentProductsView_Loaded;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// ORs each company's Show settings together, so a column is shown if any one company asks
        /// for it. For example, one company with ShowBrand and another with ShowModel give
        /// HasCompany and HasModel true and the other two false. If Companies is null or empty, all
        /// four keep their current value, false unless set before. The flags are only ever raised
        /// here, never cleared.
        /// </summary>
        private void SetColumnsVisibilityToRecentlySelectedCompanies()
        {
            this.RecentlySelectedProductsTable.DataContext = this;
            if (mainViewPresenter.Companies != null)
            {
                foreach (var c in mainViewPresenter.Companies)
                {
                    HasCompany |= c.ShowBrand;
                    HasElectricalSystem |= c.ShowElectricalArchitecture;
                    HasProductType |= c.ShowProductType;
                    HasModel |= c.ShowModel;
                }
            }
        }

        /// <summary>
        /// Used as the default view's filter. It keeps a row when its SelectedBy equals the current
        /// user's id, ignoring case, so "abc" matches "ABC".
        /// </summary>
        private bool CurrentUserFilter(object sender)
        {
            var product = (IEswpsProduct)sender;
            return (string.Compare(product.SelectedBy, mainViewPresenter.CurrentUser.UserId, true) == 0);
        }

        /// <summary>
        /// When the toolbar's Tag is "no" in any letter case, this hides the template's overflow
        /// grid and moves the right margin in by 12 to close the gap it leaves. Any exception, such
        /// as one from a Tag that is not a string, is swallowed and the toolbar is left as it was.
        /// </summary>
        private void TopToolBar_Loaded(object sender, RoutedEventArgs e)
        {
            // Removes the overflow arrow. See:
            // https://stackoverflow.com/questions/7787773/how-to-hide-expander-arrow-chevron-on-wpf-toolbar

            ToolBar toolBar = (ToolBar)sender;

            try
            {
                if (toolBar.Tag != null && string.Compare((string)toolBar.Tag, "no", true) == 0)
                {
                    if (toolBar.Template.FindName("OverflowGrid", toolBar) is FrameworkElement overflowGrid)
                    {
                        overflowGrid.Visibility = Visibility.Collapsed;
                        var toolBarMarginValue = toolBar.Margin;
                        // Thickness is a struct, so the margin is copied, changed and then
                        // assigned back.
                        toolBarMarginValue.Right -= 12;
                        toolBar.Margin = toolBarMarginValue;
                    }
                }
            }
            catch
            {
            }
        }

        private void RecentProductsView_Loaded(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            // The double-click pick and the first-row preselection are only set up while the
            // current product is not already selected. Otherwise Ok stays disabled, and the
            // selection handler keeps it that way.
            if (!mainViewPresenter.CurrentProduct.IsCurrentlySelected)
            {
                this.RecentlySelectedProductsTable.MouseDoubleClick += RecentlySelectedProductsTable_MouseDoubleClick;

                if (this.RecentlySelectedProductsTable.Items.Count > 0)
                {
                    this.RecentlySelectedProductsTable.Focus();
                    this.RecentlySelectedProductsTable.SelectedIndex = 0;
                    this.RefreshProductButton.IsEnabled = true;
                    this.RemoveProductButton.IsEnabled = true;
                    this.OkButton.IsEnabled = true;
                }
            }

            // These handlers are attached only after load, so the constructor's initial button
            // states are not disturbed before the view is shown.
            this.RecentlySelectedByMeCheckBox.Click += RecentlySelectedByMeCheckBox_Click;
            this.RemoveProductButton.Click += RemoveProductButton_Click;
            this.RefreshProductButton.Click += RefreshProductButton_Click;
            this.RefreshAllProductsButton.Click += RefreshAllProductsButton_Click;
            this.RecentlySelectedProductsTable.SelectionChanged += RecentlySelectedProductsTable_SelectionChanged;
            this.PrintButton.Click += PrintButton_Click;
            this.OkButton.Click += OkProductButton_Click;

            this.PreviewKeyDown += RecentProductsView_PreviewKeyDown;
            this.RecentlySelectedProductsTable.PreviewMouseDown += RecentlySelectedProductsTable_PreviewMouseDown;

            // Refreshing the default view makes the grid reflect the collection's current contents
            // and any filter in place.
            var dataView = CollectionViewSource.GetDefaultView(this.RecentlySelectedProductsTable.ItemsSource);
            dataView.Refresh();
            // Setting Cursor to null drops the local cursor, so the inherited one is used again.
            Cursor = null;

            Tracer.TraceInformation("UI Loaded");
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// IsChecked is a nullable bool. Only a true value turns the filter on; unchecked and
        /// indeterminate both clear it.
        /// </summary>
        private void RecentlySelectedByMeCheckBox_Click(object sender, RoutedEventArgs e)
        {
            var view = CollectionViewSource.GetDefaultView(this.RecentlySelectedProductsTable.ItemsSource);

            if (((CheckBox)sender).IsChecked == true)
            {
                view.Filter = CurrentUserFilter;
            }
            else
            {
                view.Filter = null;
            }

            view.Refresh();
        }

        /// <summary>
        /// SelectionChanged is a routed event. The OriginalSource test stops selection changes from
        /// elements inside the grid from changing the buttons.
        /// </summary>
        private void RecentlySelectedProductsTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItem = (DataGrid)sender;

            if (e.OriginalSource is DataGrid)
            {
                // SelectedIndex -1 means no row is selected, so every row action is turned off.
                if (selectedItem.SelectedIndex < 0)
                {
                    this.OkButton.IsEnabled = false;
                    this.RemoveProductButton.IsEnabled = false;
                    this.RefreshProductButton.IsEnabled = false;
                }
                else
                {
                    // Ok is only enabled, and given focus, while no current product is already
                    // selected.
                    if (!mainViewPresenter.CurrentProduct.IsCurrentlySelected)
                    {
                        this.OkButton.IsEnabled = true;
                        this.OkButton.Focus();
                    }

                    this.RemoveProductButton.IsEnabled = true;
                    this.RefreshProductButton.IsEnabled = true;
                }
            }
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            Print();
        }

        private void OkProductButton_Click(object sender, RoutedEventArgs e)
        {
            SelectProduct();
        }

        /// <summary>
        /// Double-clicks on a column header or on the scroll viewer are ignored, so sorting or
        /// scrolling does not pick a product.
        /// </summary>
        private void RecentlySelectedProductsTable_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if ((this.RecentlySelectedProductsTable.SelectedIndex >= 0) &&
                !(e.Device.Target is System.Windows.Controls.Primitives.DataGridColumnHeader) &&
                !(e.Device.Target is ScrollViewer))
            {
                SelectProduct();
            }
        }

        /// <summary>
        /// The product object is created before anything else runs in this handler.
        /// </summary>
        private void RemoveProductButton_Click(object sender, RoutedEventArgs e)
        {
            var productIdentifier = new ProductIdentifier();

            Tracer.TraceVerboseEntered();
            Cursor = System.Windows.Input.Cursors.Wait;

            try
            {
                if (this.RecentlySelectedProductsTable.SelectedIndex >= 0)
                {
                    var selectedItem = (IEswpsProduct)this.RecentlySelectedProductsTable.SelectedValue;
                    // The selection is cleared and the row buttons are disabled before the delete,
                    // so they cannot act on a row that is being removed.
                    this.RecentlySelectedProductsTable.SelectedIndex = -1;
                    this.RemoveProductButton.IsEnabled = false;
                    this.RefreshProductButton.IsEnabled = false;

                    // Removing the product that is currently loaded asks for confirmation first.
                    // Any other row is deleted straight away.
                    if (selectedItem.IsSameProduct(mainViewPresenter.CurrentProduct))
                    {
                        var msgResult = MessageView.Show(
                            MessageView.MessageType.Question, UiTexts.msgRemoveSelectedProductFromRecentlySelected,
                            UiTexts.msgRemoveSelectedProductFromRecentlySelected_Hdr);

                        if (msgResult == true)
                        {
                            mainViewPresenter.DeleteRecentlySelectedProduct(selectedItem);
                        }
                    }
                    else
                    {
                        mainViewPresenter.DeleteRecentlySelectedProduct(selectedItem);
                    }
                }
            }
            catch (Exception ex)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(ex);
            }
            finally
            {
                // Runs even when the delete fails, so Refresh All follows the row count left in
                // the grid.
                RefreshAllProductsButton.IsEnabled = this.RecentlySelectedProductsTable.Items.Count > 0;
                Cursor = null;
            }

            Cursor = null;
            Tracer.TraceVerboseLeaving();
        }

        private void RefreshProductButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            RefreshProduct();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Does nothing when the grid is empty. The button is disabled while the question and
        /// refresh run, and enabled again in finally.
        /// </summary>
        private void RefreshAllProductsButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            if (this.RecentlySelectedProductsTable.Items.Count > 0)
            {
                try
                {
                    ((Button)sender).IsEnabled = false;
                    Cursor = System.Windows.Input.Cursors.Wait;

                    // Passing the window that hosts this view makes it the owner of the question
                    // dialog.
                    var msgResult = MessageView.Show(
                        MessageView.MessageType.Question, UiTexts.msgRefreshCentralDataAllRecentProducts,
                        UiTexts.msgRefreshCentralDataAllRecentProducts_Hdr, Window.GetWindow(this));

                    if (msgResult == true)
                    {
                        this.RecentlySelectedProductsTable.SelectedIndex = -1;
                        OkButton.IsEnabled = false;
                        RemoveProductButton.IsEnabled = false;
                        RefreshProductButton.IsEnabled = false;

                        // Passes the presenter's whole collection, not just the rows visible under
                        // the filter.
                        mainViewPresenter.RefreshCentralDataForRecentlySelectedProducts(mainViewPresenter.RecentlySelectedProducts);
                    }
                }
                catch (Exception ex)
                {
                    ((IErrorHandler)ErrorHandler.Instance).HandleException(ex);
                }
                finally
                {
                    ((Button)sender).IsEnabled = true;
                    Cursor = null;
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Ctrl+P prints only while the left Ctrl key is held. F5 refreshes only when left Ctrl is
        /// not held, so Ctrl+F5 does nothing here.
        /// </summary>
        private void RecentProductsView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl))
            {
                if (e.Key == Key.P)
                {
                    Print();
                    e.Handled = true;
                }
            }
            else
            {
                if (e.Key == Key.F5)
                {
                    RefreshProduct();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A press that lands directly on a Border or a Rectangle is marked handled before the grid
        /// receives it.
        /// </summary>
        private void RecentlySelectedProductsTable_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.MouseDevice.DirectlyOver is Border || e.MouseDevice.DirectlyOver is Rectangle)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When the view is hosted directly in a Window, that window is made Application.MainWindow
        /// while this control prints. The finally block puts the previous main window back even if
        /// printing throws. Otherwise the application's main window itself is printed.
        /// </summary>
        private void Print()
        {
            try
            {
                this.PrintButton.IsEnabled = false;
                Cursor = System.Windows.Input.Cursors.Wait;

                var print = new PrintHelper();
                if (Parent is Window)
                {
                    var oldMainWindow = Application.Current.MainWindow;
                    Application.Current.MainWindow = (Window)Parent;
                    try
                    {
                        print.Print(this);
                    }
                    finally
                    {
                        Application.Current.MainWindow = oldMainWindow;
                    }
                }
                else
                {
                    print.Print(Application.Current.MainWindow);
                }
            }
            catch (Exception ex)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(ex);
            }
            finally
            {
                this.PrintButton.IsEnabled = true;
                Cursor = null;
            }
        }

        /// <summary>
        /// Remembers the selected row, clears the selection, refreshes that one product through a
        /// one-item list, then selects the same index again. For example, row 3 goes to -1 and back
        /// to 3, which fires the selection handler and re-enables the row buttons. Refresh is
        /// enabled again in finally, even when no row was selected.
        /// </summary>
        private void RefreshProduct()
        {
            try
            {
                Cursor = System.Windows.Input.Cursors.Wait;
                RefreshProductButton.IsEnabled = false;

                if (this.RecentlySelectedProductsTable.SelectedIndex >= 0)
                {
                    var selectedItem = (IEswpsProduct)RecentlySelectedProductsTable.SelectedValue;
                    var selectedItemIndex = this.RecentlySelectedProductsTable.SelectedIndex;

                    this.RecentlySelectedProductsTable.SelectedIndex = -1;

                    OkButton.IsEnabled = false;
                    RemoveProductButton.IsEnabled = false;
                    RefreshProductButton.IsEnabled = false;

                    mainViewPresenter.RefreshCentralDataForRecentlySelectedProducts(new System.Collections.Generic.List<IEswpsProduct>() { selectedItem });
                    this.RecentlySelectedProductsTable.SelectedIndex = selectedItemIndex;
                }
            }
            catch (Exception ex)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(ex);
            }
            finally
            {
                RefreshProductButton.IsEnabled = true;
                Cursor = null;
            }
        }

        /// <summary>
        /// Rows marked IsEmptyProduct are ignored and the view stays open. Exceptions go to the
        /// shared error handler and also leave the window open.
        /// </summary>
        private void SelectProduct()
        {
            Tracer.TraceVerboseEntered();
            Cursor = System.Windows.Input.Cursors.Wait;

            try
            {
                if (this.RecentlySelectedProductsTable.SelectedItem != null)
                {
                    var selectedItem = (IEswpsProduct)this.RecentlySelectedProductsTable.SelectedItem;

                    if (!selectedItem.IsEmptyProduct)
                    {
                        // The data is reloaded into the shared product before the window closes,
                        // so whoever opened the window finds it already updated.
                        product.ReloadData(selectedItem);
                        this.CloseParentWindow(true);
                    }
                }
            }
            catch (Exception ex)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(ex);
            }

            Cursor = null;

            Tracer.TraceVerboseLeaving();
        }

        #endregion
    }
}
