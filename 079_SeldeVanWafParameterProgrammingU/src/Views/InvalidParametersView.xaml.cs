namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using Common.Resources;
    using Views.Exceptions;
    using ViewModels;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
	/// Interaction logic for InvalidParametersView.xaml
	/// </summary>
	[ExcludeFromCodeCoverage]
    public partial class InvalidParametersView : UserControl, IView
    {
		/// <summary>
        /// Initializes a new instance of the <see cref="InvalidParametersView"/> class.
        /// </summary>
        internal InvalidParametersView(IInvalidParametersViewModel context)
        {
            this.DataContext = context;
            InitializeComponent();
        }

        #region IView Members

        /// <summary>
        /// Gets the title of the view.
        /// </summary>
        public string Title
        {
            get { return UiTexts.fcnInvalidParameters; }
        }

        /// <summary>
        /// Gets the window size of the view.
        /// </summary>
        public Utility.Ui.WafPopupWindow.WindowSize WindowSize
        {
            get { return Utility.Ui.WafPopupWindow.WindowSize.ExtraSmall; }
        }
        #endregion
    }
}
