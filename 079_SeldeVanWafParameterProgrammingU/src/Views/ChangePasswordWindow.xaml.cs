namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using Common.Resources;
    using Utility.Ui;
    using ViewModels;

    /// <summary>Entering a new parameter password (twice, and the old one where asked); OK closes with true.</summary>
    [ExcludeFromCodeCoverage]
    internal partial class ChangePasswordWindow : UserControl, IView
    {
        private readonly IChangePasswordViewModel viewModel;

        public ChangePasswordWindow(IChangePasswordViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            this.viewModel = viewModel;
            this.DataContext = viewModel;
            this.InitializeComponent();

            this.RulesTextBlock.Text = UiTexts.lblRulesForChangingPassword;
            this.OldPasswordTextBlock.Text = UiTexts.lblOldPassword;
            this.NewPasswordTextBlock.Text = UiTexts.lblNewPassword;
            this.ConfirmNewPasswordTextBlock.Text = UiTexts.lblConfirmNewPassword;
            this.OkButton.Content = UiTexts.fcnOk;
            this.CancelButton.Content = UiTexts.fcnCancel;
            this.OldPasswordPanel.Visibility = viewModel.ShowOldPassword ? Visibility.Visible : Visibility.Collapsed;
            this.NewPasswordBox.MaxLength = viewModel.MaxPasswordLength;
            this.ConfirmNewPasswordBox.MaxLength = viewModel.MaxPasswordLength;
        }

        public string Title
        {
            get { return UiTexts.hdrChangePasswordTitle; }
        }

        public WafPopupWindow.WindowSize WindowSize
        {
            get { return WafPopupWindow.WindowSize.Small; }
        }

        private void OldPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.viewModel.OldPassword = this.OldPasswordBox.Password;
        }

        private void NewPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.viewModel.NewPassword = this.NewPasswordBox.Password;
        }

        private void ConfirmNewPasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            this.viewModel.ConfirmNewPassword = this.ConfirmNewPasswordBox.Password;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            this.CloseView(true);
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
