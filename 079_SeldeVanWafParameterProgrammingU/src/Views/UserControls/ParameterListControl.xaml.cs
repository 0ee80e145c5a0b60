/*
 * Code-behind for a WPF user control that lists parameters in a DataGrid. Its dependency
 * properties configure the grid from outside: which columns are visible, their widths, the
 * bindings of six columns, the read-only state and the selected row. The change callbacks write
 * each new value straight onto the named XAML columns or the grid. Parameters and IsReadOnly are
 * also forwarded to the DataContext when it is an IParameterListingViewModel. The grid's Sorting
 * handler records the chosen column and direction, and a later change of Parameters reuses that
 * record so a replaced list comes up in the same order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.Strategies;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    [ExcludeFromCodeCoverage]
    internal partial class ParameterListControl
    {
        /// <summary>
        /// Column the user last sorted by, set only by ParameterListDataGrid_Sorting; it stays null
        /// until the first sort, and OnParametersPropertyChanged uses that null to skip re-sorting.
        /// </summary>
        internal DataGridColumn ColumnSortedBy { get; set; }
        /// <summary>
        /// Sort key built at the last user sort; until then it holds the struct's default. Only its
        /// Direction is read when re-sorting, while the property path comes from ColumnSortedBy.
        /// </summary>
        internal SortDescription LastSortedDescription { get; set; }

        /// <summary>
        /// Builds the control and hooks DataContext changes so the read-only state can reach a view
        /// model that is assigned after construction.
        /// </summary>
        public ParameterListControl()
        {
            // Creates the grid and the named columns from XAML; every change callback below
            // dereferences those fields, so they must exist before any property is set.
            this.InitializeComponent();
            // Without this subscription a view model set later would never learn the container's
            // read-only state.
            this.DataContextChanged += ParameterListControl_DataContextChanged;
        }

        /// <summary>
        /// Copies the current IsReadOnly into the action view model each time a new DataContext
        /// arrives; a DataContext of any other type is ignored.
        /// </summary>
        private void ParameterListControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Pattern match also filters out a null DataContext, so nothing is written when the
            // context is cleared.
            if (this.DataContext is IParameterListingViewModel viewModel)
            {
                // This writes IsContainerReadOnly on the nested action view model, while later
                // IsReadOnly changes go to viewModel.IsReadOnly through
                // OnIsReadOnlyPropertyChanged; the two paths set different properties.
                viewModel.ParameterActionViewModel.IsContainerReadOnly = this.IsReadOnly;
            }
        }

        /// <summary>
        /// Parameter list to show; setting it passes the list on to the view model rather than
        /// binding the grid directly.
        /// </summary>
        public IEnumerable<IBindableToList> Parameters
        {
            get { return (IEnumerable<IBindableToList>)this.GetValue(ParametersProperty); }
            set { this.SetValue(ParametersProperty, value); }
        }

        /// <summary>
        /// Identifies the Parameters dependency property.
        /// </summary>
        public static readonly DependencyProperty ParametersProperty =
            DependencyProperty.Register("Parameters", typeof(IEnumerable<IBindableToList>), typeof(ParameterListControl), new PropertyMetadata(null, OnParametersPropertyChanged));

        /// <summary>
        /// Forwards the new list to the view model and, if the user has sorted before, re-applies
        /// that sort to the grid's current view.
        /// </summary>
        private static void OnParametersPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only for ParameterListControl, so the cast cannot fail.
            ParameterListControl listingUserControl = (ParameterListControl)d;

            // With no IParameterListingViewModel as DataContext the new list is neither forwarded
            // nor sorted.
            if (listingUserControl.DataContext is IParameterListingViewModel viewModel)
            {
                // The as-cast turns a null new value into null on the view model.
                viewModel.Parameters = e.NewValue as IEnumerable<IBindableToList>;

                // GetDefaultView returns the shared view the grid itself uses for its ItemsSource,
                // or null when ItemsSource is null, so sorting this view reorders the visible
                // rows.
                ICollectionView collectionView = CollectionViewSource.GetDefaultView(listingUserControl.ParameterListDataGrid.ItemsSource);
                // Both checks are needed: a null view cannot be sorted, and a null ColumnSortedBy
                // means no sort was ever chosen.
                if (collectionView != null && listingUserControl.ColumnSortedBy != null)
                {
                    // Example: the user sorted Caption descending, then a new list is assigned;
                    // the new view gets a single Caption descending key and the header arrow stays
                    // on Caption.
                    listingUserControl.SortDataGrid(collectionView, listingUserControl.LastSortedDescription.Direction, listingUserControl.ColumnSortedBy);
                }
            }
        }

        /// <summary>
        /// Applies one sort key to the given view and marks the column's header arrow; it leaves
        /// ColumnSortedBy and LastSortedDescription unchanged, so callers that want the sort
        /// remembered must set those themselves.
        /// </summary>
        internal void SortDataGrid(ICollectionView dataView, ListSortDirection direction, DataGridColumn column)
        {
            // Sort the DataGrid (clear current sort descriptions, add new sort description)
            column.SortDirection = direction;
            // Clearing first keeps exactly one key, so an earlier column never acts as a primary
            // key ahead of the requested one.
            dataView.SortDescriptions.Clear();
            // The key uses the column's SortMemberPath, so a column without one yields a key with
            // an empty path.
            dataView.SortDescriptions.Add(new SortDescription(column.SortMemberPath, direction));
        }

        /// <summary>
        /// Shows or hides the writing-status column; the default false does not raise the callback,
        /// so the column keeps its XAML visibility until the property is first changed.
        /// </summary>
        public bool ShowParameterWritingStatusColumn
        {
            get { return (bool)this.GetValue(ShowParameterWritingStatusColumnProperty); }
            set { this.SetValue(ShowParameterWritingStatusColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowParameterWritingStatusColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowParameterWritingStatusColumnProperty =
            DependencyProperty.Register("ShowParameterWritingStatusColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowParameterWritingStatusColumnPropertyChanged));

        /// <summary>
        /// True maps to Visible and false to Collapsed, so a hidden column takes no width in the
        /// grid; every Show...Column callback below follows this same mapping on its own named
        /// column.
        /// </summary>
        private static void OnShowParameterWritingStatusColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).ParameterWritingStatusColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the node column, whose binding can also be replaced through BindingStrategy.
        /// </summary>
        public bool ShowNodeColumn
        {
            get { return (bool)this.GetValue(ShowNodeColumnProperty); }
            set { this.SetValue(ShowNodeColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowNodeColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowNodeColumnProperty =
            DependencyProperty.Register("ShowNodeColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowNodeColumnPropertyChanged));

        private static void OnShowNodeColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).NodeColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the code column, one of the six columns whose binding comes from
        /// BindingStrategy.
        /// </summary>
        public bool ShowCodeColumn
        {
            get { return (bool)this.GetValue(ShowCodeColumnProperty); }
            set { this.SetValue(ShowCodeColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowCodeColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowCodeColumnProperty =
            DependencyProperty.Register("ShowCodeColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowCodeColumnPropertyChanged));

        private static void OnShowCodeColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).CodeColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the caption column; its width is set separately through CaptionColumnWidth.
        /// </summary>
        public bool ShowCaptionColumn
        {
            get { return (bool)this.GetValue(ShowCaptionColumnProperty); }
            set { this.SetValue(ShowCaptionColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowCaptionColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowCaptionColumnProperty =
            DependencyProperty.Register("ShowCaptionColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowCaptionColumnPropertyChanged));

        private static void OnShowCaptionColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).CaptionColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls only the minimum column; its width is shared with the maximum column through
        /// MinMaxColumnWidth.
        /// </summary>
        public bool ShowMinimumColumn
        {
            get { return (bool)this.GetValue(ShowMinimumColumnProperty); }
            set { this.SetValue(ShowMinimumColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowMinimumColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowMinimumColumnProperty =
            DependencyProperty.Register("ShowMinimumColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowMinimumColumnPropertyChanged));

        private static void OnShowMinimumColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).MinimumColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the old-value column independently of the new-value and value columns.
        /// </summary>
        public bool ShowOldValueColumn
        {
            get { return (bool)this.GetValue(ShowOldValueColumnProperty); }
            set { this.SetValue(ShowOldValueColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowOldValueColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowOldValueColumnProperty =
            DependencyProperty.Register("ShowOldValueColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowOldValueColumnPropertyChanged));

        private static void OnShowOldValueColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).OldValueColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the new-value column; like the others it starts at false without touching the
        /// XAML setting.
        /// </summary>
        public bool ShowNewValueColumn
        {
            get { return (bool)this.GetValue(ShowNewValueColumnProperty); }
            set { this.SetValue(ShowNewValueColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowNewValueColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowNewValueColumnProperty =
            DependencyProperty.Register("ShowNewValueColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowNewValueColumnPropertyChanged));

        private static void OnShowNewValueColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).NewValueColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the value column, whose width comes from ValueColumnWidth.
        /// </summary>
        public bool ShowValueColumn
        {
            get { return (bool)this.GetValue(ShowValueColumnProperty); }
            set { this.SetValue(ShowValueColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowValueColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowValueColumnProperty =
            DependencyProperty.Register("ShowValueColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowValueColumnPropertyChanged));

        private static void OnShowValueColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).ValueColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls only the maximum column, though its width is tied to the minimum column.
        /// </summary>
        public bool ShowMaximumColumn
        {
            get { return (bool)this.GetValue(ShowMaximumColumnProperty); }
            set { this.SetValue(ShowMaximumColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowMaximumColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowMaximumColumnProperty =
            DependencyProperty.Register("ShowMaximumColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowMaximumColumnPropertyChanged));

        private static void OnShowMaximumColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).MaximumColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the type column; no width or binding property exists for it here.
        /// </summary>
        public bool ShowTypeColumn
        {
            get { return (bool)this.GetValue(ShowTypeColumnProperty); }
            set { this.SetValue(ShowTypeColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowTypeColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowTypeColumnProperty =
            DependencyProperty.Register("ShowTypeColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowTypeColumnPropertyChanged));

        private static void OnShowTypeColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).TypeColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the unit column, whose width comes from UnitColumnWidth and binding from
        /// BindingStrategy.
        /// </summary>
        public bool ShowUnitColumn
        {
            get { return (bool)this.GetValue(ShowUnitColumnProperty); }
            set { this.SetValue(ShowUnitColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowUnitColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowUnitColumnProperty =
            DependencyProperty.Register("ShowUnitColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowUnitColumnPropertyChanged));

        private static void OnShowUnitColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).UnitColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the comment column; it has no width or binding property in this control.
        /// </summary>
        public bool ShowCommentColumn
        {
            get { return (bool)this.GetValue(ShowCommentColumnProperty); }
            set { this.SetValue(ShowCommentColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowCommentColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowCommentColumnProperty =
            DependencyProperty.Register("ShowCommentColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowCommentColumnPropertyChanged));

        private static void OnShowCommentColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).CommentColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the detail column, whose width comes from DetailColumnWidth.
        /// </summary>
        public bool ShowDetailColumn
        {
            get { return (bool)this.GetValue(ShowDetailColumnProperty); }
            set { this.SetValue(ShowDetailColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowDetailColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowDetailColumnProperty =
            DependencyProperty.Register("ShowDetailColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowDetailColumnPropertyChanged));

        private static void OnShowDetailColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).DetailColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the state column with the same Visible or Collapsed mapping.
        /// </summary>
        public bool ShowStateColumn
        {
            get { return (bool)this.GetValue(ShowStateColumnProperty); }
            set { this.SetValue(ShowStateColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowStateColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowStateColumnProperty =
            DependencyProperty.Register("ShowStateColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowStateColumnPropertyChanged));

        private static void OnShowStateColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).StateColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Controls the commercial part number column with the same Visible or Collapsed mapping.
        /// </summary>
        public bool ShowCommercialPartNumberColumn
        {
            get { return (bool)this.GetValue(ShowCommercialPartNumberColumnProperty); }
            set { this.SetValue(ShowCommercialPartNumberColumnProperty, value); }
        }

        /// <summary>
        /// Identifies the ShowCommercialPartNumberColumn dependency property.
        /// </summary>
        public static readonly DependencyProperty ShowCommercialPartNumberColumnProperty =
            DependencyProperty.Register("ShowCommercialPartNumberColumn", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnShowCommercialPartNumberColumnPropertyChanged));

        private static void OnShowCommercialPartNumberColumnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).CommercialPartNumberColumn.Visibility = ((bool)e.NewValue) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Strategy object that supplies the bindings for the node, code, caption, minimum, maximum
        /// and unit columns in one step.
        /// </summary>
        public IListingStrategy BindingStrategy
        {
            get { return (IListingStrategy)this.GetValue(BindingStrategyProperty); }
            set { this.SetValue(BindingStrategyProperty, value); }
        }

        /// <summary>
        /// Identifies the BindingStrategy dependency property.
        /// </summary>
        public static readonly DependencyProperty BindingStrategyProperty =
            DependencyProperty.Register("BindingStrategy", typeof(IListingStrategy), typeof(ParameterListControl), new PropertyMetadata(null, OnBindingStrategyPropertyChanged));

        /// <summary>
        /// Copies all six bindings from the new strategy onto their columns; the remaining columns
        /// keep the bindings declared in XAML.
        /// </summary>
        private static void OnBindingStrategyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ParameterListControl control = (ParameterListControl)d;
            // The new value must be non-null, because its members are read directly in the
            // following lines.
            IListingStrategy strategy = (IListingStrategy)e.NewValue;
            // Each assignment goes through a BindingTo... wrapper, which writes straight into the
            // column's Binding.
            control.BindingToNode = strategy.BindingToNode;
            control.BindingToCode = strategy.BindingToCode;
            control.BindingToCaption = strategy.BindingToCaption;
            control.BindingToMinimum = strategy.BindingToMinimum;
            control.BindingToMaximum = strategy.BindingToMaximum;
            control.BindingToUnit = strategy.BindingToUnit;
        }

        /// <summary>
        /// Plain CLR property, not a dependency property, so it cannot be the target of a XAML
        /// binding; it reads and writes NodeColumn.Binding directly, and the other five wrappers
        /// below do the same for their columns.
        /// </summary>
        public BindingBase BindingToNode
        {
            get { return this.NodeColumn.Binding; }
            set { this.NodeColumn.Binding = value; }
        }

        public BindingBase BindingToCode
        {
            get { return this.CodeColumn.Binding; }
            set { this.CodeColumn.Binding = value; }
        }

        public BindingBase BindingToCaption
        {
            get { return this.CaptionColumn.Binding; }
            set { this.CaptionColumn.Binding = value; }
        }

        public BindingBase BindingToMinimum
        {
            get { return this.MinimumColumn.Binding; }
            set { this.MinimumColumn.Binding = value; }
        }

        public BindingBase BindingToMaximum
        {
            get { return this.MaximumColumn.Binding; }
            set { this.MaximumColumn.Binding = value; }
        }

        public BindingBase BindingToUnit
        {
            get { return this.UnitColumn.Binding; }
            set { this.UnitColumn.Binding = value; }
        }

        /// <summary>
        /// Pushes the new read-only state to the view model's IsReadOnly when the DataContext is an
        /// IParameterListingViewModel.
        /// </summary>
        private static void OnIsReadOnlyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var listingUserControl = (ParameterListControl)d;
            listingUserControl.IsReadOnly = (bool)e.NewValue;

            // When no matching view model is set the value stays on the control only; a view model
            // assigned later receives it through ParameterListControl_DataContextChanged instead.
            if (listingUserControl.DataContext is IParameterListingViewModel viewModel)
            {
                viewModel.IsReadOnly = listingUserControl.IsReadOnly;
            }
        }

        /// <summary>
        /// Read-only state of the listing; the default false does not raise the callback, so a view
        /// model sees nothing until the value changes or a DataContext arrives.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)this.GetValue(IsReadOnlyProperty); }
            set { this.SetValue(IsReadOnlyProperty, value); }
        }

        /// <summary>
        /// Identifies the IsReadOnly dependency property.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(ParameterListControl), new PropertyMetadata(false, OnIsReadOnlyPropertyChanged));

        /// <summary>
        /// Width of the value column in device-independent pixels; the 100 default is not pushed to
        /// the column, which keeps its XAML width until the property changes.
        /// </summary>
        public double ValueColumnWidth
        {
            get { return (double)this.GetValue(ValueColumnWidthProperty); }
            set { this.SetValue(ValueColumnWidthProperty, value); }
        }

        /// <summary>
        /// Identifies the ValueColumnWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty ValueColumnWidthProperty =
            DependencyProperty.Register("ValueColumnWidth", typeof(double), typeof(ParameterListControl), new PropertyMetadata(100.0, OnValueColumnWidthPropertyChanged));

        /// <summary>
        /// Assigning a double to DataGridColumn.Width uses DataGridLength's implicit conversion,
        /// giving a fixed pixel width rather than Auto or star sizing.
        /// </summary>
        private static void OnValueColumnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).ValueColumn.Width = (double)e.NewValue;
        }

        /// <summary>
        /// Width of the caption column, with the same default behaviour as ValueColumnWidth.
        /// </summary>
        public double CaptionColumnWidth
        {
            get { return (double)this.GetValue(CaptionColumnWidthProperty); }
            set { this.SetValue(CaptionColumnWidthProperty, value); }
        }

        /// <summary>
        /// Identifies the CaptionColumnWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty CaptionColumnWidthProperty =
            DependencyProperty.Register("CaptionColumnWidth", typeof(double), typeof(ParameterListControl), new PropertyMetadata(100.0, OnCaptionColumnWidthPropertyChanged));

        private static void OnCaptionColumnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).CaptionColumn.Width = (double)e.NewValue;
        }

        /// <summary>
        /// One width shared by the minimum and maximum columns so the two stay the same size.
        /// </summary>
        public double MinMaxColumnWidth
        {
            get { return (double)this.GetValue(MinMaxColumnWidthProperty); }
            set { this.SetValue(MinMaxColumnWidthProperty, value); }
        }

        /// <summary>
        /// Identifies the MinMaxColumnWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty MinMaxColumnWidthProperty =
            DependencyProperty.Register("MinMaxColumnWidth", typeof(double), typeof(ParameterListControl), new PropertyMetadata(50.0, OnMinMaxColumnWidthPropertyChanged));

        /// <summary>
        /// Example: setting 70 makes both MaximumColumn and MinimumColumn 70 pixels wide; neither
        /// can be sized alone through this control.
        /// </summary>
        private static void OnMinMaxColumnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ParameterListControl)d;
            control.MaximumColumn.Width = (double)e.NewValue;
            control.MinimumColumn.Width = (double)e.NewValue;
        }

        /// <summary>
        /// Width of the detail column; the 55 default only applies once the property is actually
        /// changed.
        /// </summary>
        public double DetailColumnWidth
        {
            get { return (double)this.GetValue(DetailColumnWidthProperty); }
            set { this.SetValue(DetailColumnWidthProperty, value); }
        }

        /// <summary>
        /// Identifies the DetailColumnWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty DetailColumnWidthProperty =
            DependencyProperty.Register("DetailColumnWidth", typeof(double), typeof(ParameterListControl), new PropertyMetadata(55.0, OnDetailColumnWidthPropertyChanged));

        private static void OnDetailColumnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).DetailColumn.Width = (double)e.NewValue;
        }

        /// <summary>
        /// Width of the unit column; the 60 default only applies once the property is actually
        /// changed.
        /// </summary>
        public double UnitColumnWidth
        {
            get { return (double)this.GetValue(UnitColumnWidthProperty); }
            set { this.SetValue(UnitColumnWidthProperty, value); }
        }

        /// <summary>
        /// Identifies the UnitColumnWidth dependency property.
        /// </summary>
        public static readonly DependencyProperty UnitColumnWidthProperty =
            DependencyProperty.Register("UnitColumnWidth", typeof(double), typeof(ParameterListControl), new PropertyMetadata(60.0, OnUnitColumnWidthPropertyChanged));

        private static void OnUnitColumnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).UnitColumn.Width = (double)e.NewValue;
        }

        /// <summary>
        /// Row to select in the grid; -1, the default, means no selection.
        /// </summary>
        public int SelectedIndex
        {
            get { return (int)this.GetValue(SelectedIndexProperty); }
            set { this.SetValue(SelectedIndexProperty, value); }
        }

        /// <summary>
        /// Identifies the SelectedIndex dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ParameterListControl), new PropertyMetadata(-1, OnSelectedIndexPropertyChanged));

        /// <summary>
        /// Writes the index into the grid only; selections the user makes in the grid do not flow
        /// back into this property here.
        /// </summary>
        private static void OnSelectedIndexPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ParameterListControl)d).ParameterListDataGrid.SelectedIndex = (int)e.NewValue;

        }

        /// <summary>
        /// Replaces the grid's built-in sorting with a single-key sort whose direction toggles on
        /// each click, and records the column and key for OnParametersPropertyChanged.
        /// </summary>
        private void ParameterListDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Access column being sorted
            this.ColumnSortedBy = e.Column;

            // Toggle sorting direction
            var sortDirection = (this.ColumnSortedBy.SortDirection != ListSortDirection.Ascending)
                ? ListSortDirection.Ascending
                : ListSortDirection.Descending;

            // Set new sort direction
            this.ColumnSortedBy.SortDirection = sortDirection;
            // Stored so a later replacement of Parameters can sort the new list the same way.
            this.LastSortedDescription = new SortDescription(this.ColumnSortedBy.SortMemberPath, sortDirection);

            // Looks for a collectionView
            ICollectionView collectionView = CollectionViewSource.GetDefaultView(this.ParameterListDataGrid.ItemsSource);
            // Only a ListCollectionView is sorted here; for any other view the method returns
            // before setting Handled, so the DataGrid's own sorting still runs.
            if (!(collectionView is ListCollectionView listCollectionView))
                return;

            // Clear current sort descriptions
            listCollectionView.SortDescriptions.Clear();

            // Add new sort description
            listCollectionView.SortDescriptions.Add(this.LastSortedDescription);

            // Refresh DataGrid
            listCollectionView.Refresh();

            // Handled
            e.Handled = true;
        }
    }
}
