/*
 * Lets a nested scroll area pass mouse-wheel scrolling up to its parent, and splits the grid width
 * between the first two columns. The split is worked out again on load and each time the root
 * scroll viewer changes size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
  /// <summary>
  /// Interaction logic for DtcReadoutView.xaml
  /// </summary>
  internal partial class DtcReadOutView
  {
    #region Constructors

    public DtcReadOutView()
    {
      InitializeComponent();
      this.Loaded += OnLoaded;
    }

    #endregion
    
    #region EventHandlers

    private void ScrollViewer_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      if (e.Handled)
      {
        return;
      }

      // Marking the original event handled keeps the inner scroll viewer from using the wheel. A
      // new wheel event raised on the parent element lets the outer container scroll instead. The
      // sender must be a Control, or the cast below throws.
      e.Handled = true;
      var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta) { RoutedEvent = MouseWheelEvent, Source = sender };
      var parentOfFlyoutPanel = ((Control)sender).Parent as UIElement;
      if (parentOfFlyoutPanel != null)
        parentOfFlyoutPanel.RaiseEvent(eventArg);
    }

    private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
    {
      SetDataGridDynamicColumnWidths();
    }

    private void RootScrollViewer_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
      SetDataGridDynamicColumnWidths();
    }

    #endregion

    #region Private methods

    private void SetDataGridDynamicColumnWidths()
    {
      ///Note: 10 is a magic number that determines the spare left unalocated.

      double spaceRemaining = this.RootScrollViewer.ActualWidth - 10;
      double usedSpace = 0;

      ///from Column[2] to the last column assign width equal with cs by content
      for (int i = 2; i < this.DtcDataGrid.Columns.Count; i++)
      {
        // Columns from index 2 onward keep their content-driven widths; only their current widths
        // are summed here.
        usedSpace += this.DtcDataGrid.Columns[i].ActualWidth;
      }

      var availableSpace = spaceRemaining - usedSpace;
      // Clamped at zero so the first two columns never get a negative width when the other columns
      // overflow.
      availableSpace = availableSpace < 0 ? 0 : availableSpace;

      // Example: a root width of 810 leaves 800 after the margin; with 300 used by the other
      // columns, 500 is available, so Name gets 225 and Description 275. The grid needs at least
      // two columns.
      this.DtcDataGrid.Columns[0].Width = availableSpace * 0.45;//Name Column 45%
      this.DtcDataGrid.Columns[1].Width = availableSpace * 0.55;//Description Column 55%
    }

    #endregion
  }
}
