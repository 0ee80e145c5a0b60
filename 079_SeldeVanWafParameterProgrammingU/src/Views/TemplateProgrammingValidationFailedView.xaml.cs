namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    #region Using Directives

    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
    using SeldeVan.Waf.Utility.Ui;
    using UserControls;

    #endregion Using Directives

    /// <summary>
    /// Interaction logic for TemplateProgrammingValidationFailedView.xaml.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal partial class TemplateProgrammingValidationFailedView : UserControl, IView
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateProgrammingValidationFailedView"/> class.
        /// </summary>
        /// <param name="viewModel">The data context.</param>
        /// <exception cref="System.ArgumentNullException">When viewModel is null.</exception>
        internal TemplateProgrammingValidationFailedView(ITemplateProgrammingValidationViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            this.InitializeComponent();
            this.DataContext = viewModel;
            viewModel.CloseAction = this.CloseView;
        }

        #endregion Construction

        /// <summary>
        /// Closes the window.
        /// </summary>
        /// <param name="dialogResult">The window dialog result flag.</param>
        private void CloseView(bool? dialogResult)
        {
            var window = this.Parent as Window;
            if (window != null)
            {
                window.DialogResult = dialogResult;
                window.Close();
            }
        }

        #region IView Members

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return UiTexts.hdrTemplates; }
        }

        /// <summary>
        /// Size of window.
        /// </summary>
        public WafPopupWindow.WindowSize WindowSize
        {
            get { return WafPopupWindow.WindowSize.ExtraLargeDynamicX; }
        }

        #endregion IView Members
    }
}
