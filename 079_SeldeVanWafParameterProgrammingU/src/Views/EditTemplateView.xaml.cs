/*
 * Edits a template for the given view model and keeps the parent window open so the view model can
 * handle the close itself. Once the view is loaded, it subscribes to its parent window's Closing
 * event. A close is cancelled and handed to the view model's TryClose only when the sender is a
 * navigable host whose CurrentView is this view.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using Views.UserControls;
    using ViewModels;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interaction logic for EditTemplateView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    partial class EditTemplateView : UserControl, IView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditTemplateView"/> class.
        /// </summary>
        public EditTemplateView(IEditTemplateViewModel viewModel)
        {
            // The view model is assigned before InitializeComponent so the XAML bindings resolve
            // against it when they are created.
            this.DataContext = viewModel;

            InitializeComponent();
            this.Loaded += this.EditTemplateView_Loaded;
        }

        private void EditTemplateView_Loaded(object sender, RoutedEventArgs e)
        {
            // The view must sit directly in a Window; any other parent makes this cast throw
            // InvalidCastException.
            var MainView = (System.Windows.Window)(this.Parent);
            MainView.Closing += this.EditTemplateView_Closing;
        }

        private void EditTemplateView_Closing(object sender, CancelEventArgs e)
        {
            // All three conditions must hold. If any of them fails, the window closes normally.
            INavigableHostUserControl mvc = sender as INavigableHostUserControl;
            IEditTemplateViewModel vm = this.DataContext as IEditTemplateViewModel;

            if (mvc != null && (mvc.CurrentView == this) && vm != null)
            {
                vm.TryClose();
                // Cancelling keeps the window open, so whether it really closes is left to what
                // TryClose does.
                e.Cancel = true;
            }
        }

        #region IView Members

        /// <summary>
        /// Gets the title of the view.
        /// </summary>
        public string Title
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the window size of the view.
        /// </summary>
        public Utility.Ui.WafPopupWindow.WindowSize WindowSize
        {
            get { return Utility.Ui.WafPopupWindow.WindowSize.Large; }
        }
        #endregion
    }
}
