/*
 * Hosts parameter administration. It wraps the incoming view model in a MainViewModel and
 * registers itself with the view manager as the base host. Edit, view and simulator requests are
 * forwarded to that MainViewModel. When the MainViewModel raises Closing, the control detaches
 * itself from its parent and disposes the MainViewModel (if disposable) and the view manager.
 * Printing goes to the current view: a view that is IPrintable supplies its own document, and any
 * other UI element is printed directly.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    using Utility.Ui;
    using Baf.Utility.Interfaces.Printing;
    using Baf.Utility.Interfaces.ErrorHandling;
    using Views.Exceptions;
    using ViewModels;
    using System.Windows.Documents;
    using System.Collections.Generic;
    using Common.Resources;
    using Views.UserControls;
    using System.Diagnostics.CodeAnalysis;
    using Views.Manager;

    /// <summary>
	/// Interaction logic for MainView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
    internal partial class MainView : UserControl, INavigableHostUserControl, IPrintable
    {
        /// <summary>
        /// Backs CurrentView as a dependency property, so it can be set through binding. The
        /// printing logic here reads it, and so do hosted views that check whether they are the one
        /// currently shown.
        /// </summary>
        public static readonly DependencyProperty CurrentViewProperty =
            DependencyProperty.Register("CurrentView", typeof(IView), typeof(MainView));

        /// <summary>
        /// Registered as the base host's manager in the constructor and disposed in OnClose.
        /// </summary>
        private readonly IViewManager viewManager;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MainView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <exception cref="ArgumentNullException">viewModel</exception>
        internal MainView(IParameterAdministrationViewModel viewModel, IViewManager viewManager, IErrorHandler errorHandler)
        {
            // Only viewModel is checked here. A null viewManager would fail later, at SetBaseHost,
            // with a NullReferenceException.
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            var model = new MainViewModel(viewModel, viewManager, errorHandler);
            // Subscribing here lets OnClose tear down the control and dispose both the
            // MainViewModel and the view manager.
            model.Closing += this.OnClose;
            this.DataContext = model;

            InitializeComponent();

            this.viewManager = viewManager;

            // This runs after the field is assigned because OnClose later disposes the same
            // instance.
            this.viewManager.SetBaseHost(this);
        }

        /// <summary>
        /// A context id is treated as a request to edit parameters for that id.
        /// </summary>
        public void SetContextId(string contextId)
        {
            this.EditParameters(contextId);
        }

        public void EditParameters()
        {
            // An empty string is passed when there is no input; the same pattern applies to the
            // other parameterless overloads.
            this.EditParameters(string.Empty);
        }

        public void EditParameters(string input)
        {
            IMainViewModel mainViewModel = this.DataContext as IMainViewModel;
            // This throws if DataContext has been replaced by anything that is not an
            // IMainViewModel.
            if (mainViewModel == null) throw new InvalidDataContextException(typeof(IMainViewModel));

            mainViewModel.EditParameters(input);
        }

        public void ViewParameters()
        {
            this.ViewParameters(string.Empty);
        }

        public void ViewParameters(string input)
        {
            IMainViewModel mainViewModel = this.DataContext as IMainViewModel;
            if (mainViewModel == null) throw new InvalidDataContextException(typeof(IMainViewModel));

            mainViewModel.ViewParameters(input);
        }

        public void RunSimulatorMode()
        {
            this.RunSimulatorMode(string.Empty);
        }

        public void RunSimulatorMode(string input)
        {
            IMainViewModel mainViewModel = this.DataContext as IMainViewModel;
            if (mainViewModel == null) throw new InvalidDataContextException(typeof(IMainViewModel));

            mainViewModel.RunSimulatorMode(input);
        }

        private void OnClose(object sender, EventArgs e)
        {
            // Closing may be raised off the UI thread. The handler re-invokes itself synchronously
            // on the dispatcher and returns, so the teardown runs only once, on the UI thread.
            if (!this.Dispatcher.CheckAccess())
            {
                this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => { this.OnClose(sender, e); }));
                return;
            }

            // A panel parent drops this control, and a window parent is closed. Any other parent
            // is left as it is, although disposal still happens.
            Panel panel = this.Parent as Panel;
            if (panel != null)
            {
                panel.Children.Remove(this);
            }
            else if (this.Parent is Window)
            {
                ((Window)this.Parent).Close();
            }

            var vm = this.DataContext as IDisposable;
            if (vm != null)
            {
                vm.Dispose();
            }

            this.viewManager.Dispose();
        }
        #endregion

        #region IPrintable Members

        public IDocumentPaginatorSource GetPrintableContent()
        {
            // A current view that is IPrintable supplies its own paginated document.
            var viewManager = CurrentView as IPrintable;
            if (viewManager != null)
            {
                return viewManager.GetPrintableContent();
            }

            var element = CurrentView as UIElement;
            if (element != null)
            {
                // A plain UI element is printed immediately through PrintHelper instead of being
                // returned as a document.
                var printHelper = new Waf.Printing.PrintHelper();
                printHelper.Print(element);
            }

            // Null is returned when the element was printed directly, and also when CurrentView is
            // null or neither printable nor a UI element.
            return null;
        }

        public System.Printing.PageOrientation PageOrientation
        {
            // Fixed to portrait whatever the current view is.
            get { return System.Printing.PageOrientation.Portrait; }
        }
        #endregion

        #region INavigableHostUserControl Members

        public IView CurrentView
        {
            get { return (IView)this.GetValue(CurrentViewProperty); }
            set { this.SetValue(CurrentViewProperty, value); }
        }        
        #endregion
    }
}
