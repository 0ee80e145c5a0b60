using System;
using System.IO;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.Printing;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LegalInformation.Common;
using SeldeVan.Waf.LegalInformation.Presenters;
using SeldeVan.Waf.Printing;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.LegalInformation.Views
{
    /// <summary>
    /// Interaction logic for ContractView.xaml
    /// </summary>
    public partial class ContractView : UserControl, IPrintable
    {
        private bool contractLoaded;

        #region Constructors

        /// <summary>
        /// Creates a <code>ContractView</code> object and populates the
        /// <see cref="IContractPresenter"/> object with the data.
        /// </summary>
        /// <param name="dataContext">The <see cref="IContractPresenter"/>
        /// <code>DataSource</code>.</param>
        /// <param name="printView"><code>True</code> to create a printable
        /// version of this view.</param>
        public ContractView(object dataContext, bool printView)
        {
            InitUI();

            // replace the ugly class name with a proper bussiness area name.
            UpdateDataContext(dataContext);

            DataContext = dataContext;
            LoadContract();

            if (printView)
            {
                SetPrintableView();
            }
            else
            {
                SetAcceptableView();
                ContractContent.Loaded += ContractContent_Loaded;
                Loaded += ContractView_Loaded;
            }
        }

        private void UpdateDataContext(object dataContext)
        {
            ((IContractPresenter)dataContext).BusinessAreaFullName =
                TextHelper.GetStringValueByKey(
                ((IContractPresenter)dataContext).CurrentContract.ContractBusinessArea.ContractCode, 
                ((IContractPresenter)dataContext).CurrentContract.ContractBusinessArea.ContractCode);
        }

        /// <summary>
        /// Sets the visual components to their propper behavior and state for
        /// a Acceptable view. This is the view where the Contract's text is
        /// visible and where the end users can accept it.
        /// </summary>
        private void SetAcceptableView()
        {
            AcceptButton.IsEnabled = false;

            HeaderTextBlock.Visibility = Visibility.Visible;
            ContractInfoTextBlock.Visibility = Visibility.Visible;
            PrintableButtonPanel.Visibility = Visibility.Collapsed;
            AcceptableButtonPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Sets the visual components to their propper behavior and state present
        /// the Contract for printing.
        /// </summary>
        private void SetPrintableView()
        {
            HeaderTextBlock.Visibility = Visibility.Collapsed;
            ContractInfoTextBlock.Visibility = Visibility.Collapsed;
            PrintableButtonPanel.Visibility = Visibility.Visible;
            AcceptableButtonPanel.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Event Handlers

        #region INITIALIZE EVENT HANDLERS

        /// <summary>
        /// Initializes the user interface: Styles
        /// <see cref="InitializeStyles"/>
        /// </summary>
        private void InitUI()
        {
            Tracer.TraceVerboseEntered();

            InitializeComponent();
            InitializeStyles();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Initializes the user interface style
        /// </summary>
        private void InitializeStyles()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                Style = (Style)FindResource("waf:UserControl");
                PageContentPanel.Style = (Style)FindResource("waf:PageContentPanel");
                HeaderTextBlock.Style = (Style)FindResource("waf:Header3TextBlock");
                ContractInfoTextBlock.Style = (Style)FindResource("waf:TextBlock");
                ScrollBorder.Style = (Style)FindResource("waf:ContentBorder");
                ButtonBorder.Style = (Style)FindResource("waf:MessageBoxButtonBorder");
                AcceptButton.Style = (Style)FindResource("waf:MessageBoxButton");
                CancelButton.Style = (Style)FindResource("waf:MessageBoxButton");
                PrintButton.Style = (Style)FindResource("waf:MessageBoxButton");
                CloseButton.Style = (Style)FindResource("waf:MessageBoxButton");
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        /// <summary>
        /// Enables the <code>AcceptButton</code> when the whole contract is
        /// visible, otherwise waits for the user to scroll to the bottom.
        /// </summary>
        /// <param name="sender">The event source. In this case it is the
        /// <code>ContractContent</code>.</param>
        /// <param name="e">The event arguments.</param>
        /// <see cref="http://social.msdn.microsoft.com/Forums/eu/netfxbcl/thread/e72df2f4-1feb-4221-9df0-aa1b5f5afaec"/>
        private void ContractContent_Loaded(object sender, RoutedEventArgs e)
        {
            if (!contractLoaded)
                return;

            // Check to see if the end of the scroller has been reached 
            if (ContractScroller.ViewportHeight >= ContractScroller.ExtentHeight)
                AcceptButton.IsEnabled = true;
            else
                ContractScroller.ScrollChanged += ContractScroller_ScrollChanged;
        }

        /// <summary>
        /// Initializes the Event iHandlers of the Control's components
        /// </summary>
        /// <param name="sender">The event source. In this case it is this
        /// <code>ContractView</code>.</param>
        /// <param name="e">The event arguments.</param>
        private void ContractView_Loaded(object sender, RoutedEventArgs e)
        {
            AcceptButton.Click += AcceptButton_Click;
            CancelButton.Click += CancelButton_Click;
        }

        /// <summary>
        /// The contract contents scrolling event.
        /// Enable the <seealso cref="AcceptButton"/> when you've scrolled to
        /// the bottom of the scroll bar.
        /// </summary>
        /// <param name="sender">The sender's status is not anything that will be checked</param>
        /// <param name="e">The event argument's the viewport and offset heights are used to calculate
        /// wether or not to Acivate the <code>AcceptButton</code></param>
        private void ContractScroller_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
          // validera först om viewportheight har ändrats. 
          if (e.ViewportHeight == ContractScroller.ViewportHeight)
            // Exception är extra checks för e.VerticalOffset och e.Extentheight för å se att nu är vi i botten.
            if (e.VerticalOffset + e.ViewportHeight >= e.ExtentHeight - 1.0)
                AcceptButton.IsEnabled = true;
        }

#region BUTTON EVENT HANDLERS
       
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            CloseParent(false);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// The <code>AcceptButton</code> event handler. Runs only if the Accept
        /// <code>Button</code> is enabled. When clicked closes the Window
        /// containing this <code>DataTemplate</code>.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            Cursor = Cursors.Wait;

            // if the result is to accept do proper updates before presenting 
            // Ui elements that will cause blocking because they require user 
            // input.
            if (Parent is Window)
            {
                ((IContractPresenter)this.DataContext).SetAccepted();

                Window window = (Window)Parent;
                window.DialogResult = true;
                window.Close();
            }

            Cursor = null;

            Tracer.TraceVerboseLeaving();
        }

#endregion

        /// <summary>
        /// Loads the contract based on the current <code>ContractKey</code> from the
        /// <see cref="IContractPresenter"/>. It uses the contract's data format
        /// for the RichTextBox content.
        /// </summary>
        private void LoadContract()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                TextRange textRange = new TextRange(
                    ContractContent.Document.ContentStart,
                    ContractContent.Document.ContentEnd);

                textRange.Load(((IContractPresenter)DataContext).CurrentContract.ContractFileStream,
                    ((IContractPresenter)DataContext).CurrentContract.ContractDataFormat);
                contractLoaded = true;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Event handler for the <code>CloseButton</code>'s <code>Click</code>
        /// </summary>
        /// <param name="sender">The sender <see cref="Button"/>.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> not used in this.</param>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            CloseParent();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// This function gets the container, if a Window container it closes it.
        /// If a dialogue container type it sets its result.
        /// </summary>
        /// <param name="dialogResult">OPTIONAL, if sets the result of the Dialog.
        /// If null, bhaves as a normal Close</param>
        private void CloseParent(bool? dialogResult = null)
        {
            Tracer.TraceVerboseEntered();

            if (Parent is Window)
            {
                Window window = (Window)Parent;
                if (dialogResult != null)
                    window.DialogResult = dialogResult;
                window.Close();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// When clicked, this will attempt to print page content by calling the
        /// PrintHelper. Fails quietly to notify the user use the Output
        /// debugging window.
        /// </summary>
        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                PrintHelper printHelper = new PrintHelper();

                // changed the margins from 1 to 0.5 due to the fact that print margins with 1, required a 
                // scaling of the document that introduced the pagebreak bug.
                printHelper.SetMargin(new Thickness(0.5));
                printHelper.Print(this);
            }
            catch (Exception exception)
            {
                //Do not show any message to users, just finish quitely
                ((IErrorHandler)ErrorHandler.Instance).HandleException(exception);
            }

            Tracer.TraceVerboseLeaving();
        }

#endregion

        /// <summary>
        /// Gets a printable content of the <see cref="ContractView"/>
        /// </summary>
        /// <returns>A<see cref="IDocumentPaginatorSource"/> to the printable
        /// contents of the <see cref="ContractView"/></returns>
        public IDocumentPaginatorSource GetPrintableContent()
        {
            TextRange textRange = new TextRange(
                ContractContent.Document.ContentStart,
                ContractContent.Document.ContentEnd);

            MemoryStream stream = new MemoryStream();
            textRange.Save(stream, DataFormats.Xaml);
            stream.Position = 0;

            // create new flow document and copy the content into that flow document
            var flowDoc = new FlowDocument();
            var flowDocTextRange = new TextRange(flowDoc.ContentStart, flowDoc.ContentEnd);
            flowDocTextRange.Load(stream, DataFormats.Xaml);

            var paginator = ((IDocumentPaginatorSource)flowDoc).DocumentPaginator;
            
            return paginator.Source;
        }

        /// <summary>
        /// Gets the recommended <see cref="PageOrientation"/>.
        /// </summary>
        public PageOrientation PageOrientation
        {
            get { return PageOrientation.Portrait; }
        }
    }
}
