namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using ViewModels;
    using Common.Resources;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interaction logic for PasswordProtectionView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    partial class PasswordProtectionView : UserControl, IView
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordProtectionView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <exception cref="ArgumentNullException">viewModel</exception>
        public PasswordProtectionView(IPasswordProtectionViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            InitializeComponent();

            this.DataContext = viewModel;
            viewModel.CloseAction = this.CloseView;
        }

        /// <summary>
        /// Closes the view.
        /// </summary>
        /// <param name="dialogResult">DialogResult value</param>
        private void CloseView(bool? dialogResult)
        {
            var window = this.Parent as Window;
            if (window != null)
            {
                window.DialogResult = dialogResult;
                window.Close();
            }
        }
        #endregion

        #region IView Members

        /// <summary>
        /// Gets the title of the view.
        /// </summary>
        public string Title
        {
            get { return UiTexts.hdrEnterPassword; }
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
