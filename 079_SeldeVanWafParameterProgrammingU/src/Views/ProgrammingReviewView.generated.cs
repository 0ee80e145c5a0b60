/*
 * WPF user control for the programming review screen: it binds to a supplied view model and
 * reports an empty title and a default window size through IView.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views {
    
    
    /// <summary>
    /// ProgrammingReviewView
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
    internal partial class ProgrammingReviewView : System.Windows.Controls.UserControl, IView {
        
        /// <summary>
        /// A null view model is rejected, and DataContext is set before InitializeComponent so
        /// bindings created while loading the markup see it.
        /// </summary>
        public ProgrammingReviewView(IProgrammingReviewViewModel viewModel) {
            if (viewModel == null) {
                throw new System.ArgumentNullException("viewModel");
            }
            this.DataContext = viewModel;
            InitializeComponent();
        }
        
        /// <summary>
        /// This constructor leaves DataContext unset, so any value comes from the parent element.
        /// </summary>
        public ProgrammingReviewView() {
            InitializeComponent();
        }
        
        public string Title {
            get {
                return string.Empty;
            }
        }
        
        public WafPopupWindow.WindowSize WindowSize {
            get {
                return default(WafPopupWindow.WindowSize);
            }
        }
    }
}
