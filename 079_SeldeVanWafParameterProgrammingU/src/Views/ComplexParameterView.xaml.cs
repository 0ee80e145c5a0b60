namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using Common.Resources;
    using Utility.Ui;
    using ViewModels;

    /// <summary>Edits the items of an array or struct parameter value; confirm keeps the changes, cancel drops them.</summary>
    [ExcludeFromCodeCoverage]
    internal partial class ComplexParameterView : UserControl, IView
    {
        public ComplexParameterView(IComplexParameterViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            this.DataContext = viewModel;
            viewModel.CloseAction = () => this.CloseView(true);
            this.InitializeComponent();
            this.ConfirmButton.Content = UiTexts.fcnConfirm;
            this.CancelButton.Content = UiTexts.fcnCancel;
        }

        public string Title
        {
            get { return UiTexts.hdrComplexParameter; }
        }

        public WafPopupWindow.WindowSize WindowSize
        {
            get { return WafPopupWindow.WindowSize.Medium; }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.CloseView(false);
        }

        private void CloseView(bool dialogResult)
        {
            var window = this.Parent as Window;
            if (window != null)
            {
                window.DialogResult = dialogResult;
                window.Close();
            }
        }
    }
}
