/*
 * Shows a popup bound to a stored-parameter view model, and lets the user print its data or close
 * the popup. After loading, a one-shot idle timer moves focus to the print button. Printing
 * renders an embedded flow-document template from the view model's parameter data and work-order
 * number, and passes it to PrintHelper. Unlike the ECU popup, it leaves the application's main
 * window unchanged while printing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Threading;
using SeldeVan.Waf.Printing;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
  /// <summary>
  /// Interaction logic for StoredParameterPopupBaseView.xaml
  /// </summary>
  internal partial class StoredParameterPopupBaseView
  {
    #region Fields

    /// <summary>
    /// Set on each Loaded event; it only defers setting focus until the dispatcher is idle.
    /// </summary>
    private DispatcherTimer dispatcherTimer;

    #endregion

    #region Constructors

    public StoredParameterPopupBaseView()
    {
      this.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
      InitializeComponent();
      this.Loaded += OnLoaded;
    }

    public StoredParameterPopupBaseView(StoredParameterPopupBaseViewModel model)
    {
      this.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
      InitializeComponent();
      DataContext = model;
      this.Loaded += OnLoaded;
    }

    #endregion

    #region Private methods
                 
    private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
    {
      // The timer starts when it is built. A zero interval at idle priority runs the tick once
      // rendering and input are done.
      this.dispatcherTimer = new DispatcherTimer(TimeSpan.FromSeconds(0), DispatcherPriority.ApplicationIdle, this.dispatcherTimer_Tick, Application.Current.Dispatcher);
    }

    private void dispatcherTimer_Tick(object sender, EventArgs e)
    {
      // Stopping the timer first keeps focus from being pulled to the print button on later ticks.
      this.dispatcherTimer.Stop();
      this.PrintButton.Focus();
    }

    private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
    {
      Window window = Window.GetWindow(this);
      if (window != null)
      {
        window.Close();
      }
    }

    private void PrintButtonExecute(object sender, ExecutedRoutedEventArgs e)
    {
      // Null means the DataContext isn't a StoredParameterPopupBaseViewModel, so there is nothing
      // to print.
      IDocumentPaginatorSource printableFlowDocument = GetPrintableContent();
      if (printableFlowDocument == null)
      {
        return;
      }

      PrintHelper printHelper = new PrintHelper();
      printHelper.Print(printableFlowDocument);
    }

    private IDocumentPaginatorSource GetPrintableContent()
    {
      Assembly currentAssembly = Assembly.GetExecutingAssembly();
      // The resource name must match the embedded XAML's namespace-qualified path;
      // GetManifestResourceStream returns null when it doesn't.
      Stream rootStream = currentAssembly.GetManifestResourceStream("SeldeVan.Waf.ProductHistory.Ui.Views.PrintFlowDocuments.StoredParameterPrintFlowDocument.xaml");
      var viewModel = this.DataContext as StoredParameterPopupBaseViewModel;
      return viewModel == null ? null : PrintHelper.RenderFlowDocumentTemplate(rootStream, viewModel.StoredParameterViewModel, viewModel.PrintCurrentWorkOrderNumber);
    }
                
    #endregion
  }
}
