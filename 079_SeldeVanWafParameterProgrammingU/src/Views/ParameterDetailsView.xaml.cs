namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System.Windows.Controls;

    using ViewModels;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interaction logic for ParameterDetailsView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    partial class ParameterDetailsView : UserControl, IView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterDetailsView"/> class.
        /// </summary>
        public ParameterDetailsView(IParameterDetailViewModel viewModel)
        {
            this.DataContext = viewModel;

            InitializeComponent();
        }

        #region IView Members

        /// <summary>
        /// Gets the title of the view.
        /// </summary>
        public string Title
        {
            get { return (this.DataContext as IParameterDetailViewModel).Parameter.Code; }
        }

        /// <summary>
        /// Gets the window size of the view.
        /// </summary>
        public Utility.Ui.WafPopupWindow.WindowSize WindowSize
        {
            get { return Utility.Ui.WafPopupWindow.WindowSize.Medium; }
        }
        #endregion
    }
}
