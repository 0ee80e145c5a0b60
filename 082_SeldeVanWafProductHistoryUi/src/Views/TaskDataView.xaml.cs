/*
 * Shows task rows in a data grid with from and to date pickers. On load, each date picker gets a
 * tooltip built from its date format. A row's note button opens a modal popup with the details for
 * that row's session. Sorting is custom: clicking a column toggles its direction, and execution
 * date, newest first, is always added as a secondary key.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;
using SeldeVan.Waf.ProductHistory.Ui.Views.UserControls;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
  /// <summary>
  /// Interaction logic for TaskDataView.xaml
  /// </summary>
  public partial class TaskDataView
  {
    #region Constructors

    public TaskDataView()
    {
      InitializeComponent();
      this.Loaded += OnLoaded;
    }

    #endregion

    #region EventHandlers

    private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
    {
      this.FromDatePicker.ToolTip = string.Format(UiTexts.strDate_Tip, this.FromDatePicker.DateFormat);
      this.ToDatePicker.ToolTip = string.Format(UiTexts.strDate_Tip, this.ToDatePicker.DateFormat);
    }

    private void NoteButtonOnClick(object sender, RoutedEventArgs e)
    {
      Button button = (Button)sender;
      // The button's DataContext is the row item, which must be a TaskBaseViewModel or the cast
      // throws.
      TaskBaseViewModel viewModel = (TaskBaseViewModel)button.DataContext;

      SessionDetailsView sessionDetailsView = new SessionDetailsView(viewModel.SessionId);
      string title = string.Format(UiTexts.strWorkSession, viewModel.ExecutionDate);
      WafPopupWindow popupWindow = new WafPopupWindow(sessionDetailsView, title, true);
      // Modal, so the grid waits until the session popup is closed.
      popupWindow.ShowDialog();
    }

    private void TasksDataGrid_OnSorting(object sender, DataGridSortingEventArgs e)
    {
      DataGridColumn column = e.Column;
      // The ExecutionDate column is left unhandled, so the DataGrid's built-in sort applies to it.
      if (column.SortMemberPath == "ExecutionDate")
      {
        return;
      }

      // Any state other than ascending, including an unsorted column (null), becomes ascending.
      // The first click sorts ascending, and the second sorts descending.
      ListSortDirection sortDirection = column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
      column.SortDirection = sortDirection;

      // The cast requires the ItemsSource's default view to be a ListCollectionView.
      ListCollectionView listCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(this.TasksDataGrid.ItemsSource);
      listCollectionView.SortDescriptions.Clear();
      listCollectionView.SortDescriptions.Add(new SortDescription(column.SortMemberPath, sortDirection));
      // Tie-break: rows with equal values in the clicked column are ordered newest execution date
      // first.
      listCollectionView.SortDescriptions.Add(new SortDescription("ExecutionDate", ListSortDirection.Descending));
      listCollectionView.Refresh();

      // Marking the event handled stops the DataGrid from running its own sort, which would
      // replace these two sort descriptions.
      e.Handled = true;
    }

    #endregion
  }
}
