namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System;
    using System.Windows.Input;
    using Baf.Ui.Common;
    using Baf.Utility.Interfaces.UserMessage;
    using Common.Resources;
    using Domains.Authorization;
    using Factories;
    using Views.Manager;
    using Waf.Ui.Common.Entities.UserMessage;

    /// <summary>
    /// Asks for the product's parameter password before its parameters can be edited. The right password closes
    /// the dialog with true. Changing the password asks for the old one, unless the user may edit all passwords.
    /// </summary>
    internal class PasswordProtectionViewModel : NotifyPropertyChanged, IPasswordProtectionViewModel
    {
        private readonly string productPassword;
        private readonly IUserAuthorization userAuthorization;
        private readonly IViewModelFactory viewModelFactory;
        private readonly IViewManager viewManager;
        private string password;

        public PasswordProtectionViewModel(string productPassword, IUserAuthorization userAuthorization, IViewModelFactory viewModelFactory, IViewManager viewManager, int maxPasswordLength)
        {
            this.productPassword = productPassword ?? string.Empty;
            this.userAuthorization = userAuthorization;
            this.viewModelFactory = viewModelFactory;
            this.viewManager = viewManager;
            this.MaxPasswordLength = maxPasswordLength;
            this.ChangePasswordCommand = new DelegateCommand(this.ChangePassword);
            this.EnterPasswordCommand = new DelegateCommand(this.EnterPassword);
        }

        public string Password
        {
            get { return this.password; }
            set
            {
                this.password = value;
                this.RaisePropertyChanged(() => this.Password);
            }
        }

        public int MaxPasswordLength { get; private set; }
        public PasswordChangeMode PasswordChangeMode { get; private set; }
        public Action<bool?> CloseAction { get; set; }
        public ICommand ChangePasswordCommand { get; private set; }
        public ICommand EnterPasswordCommand { get; private set; }

        public void EnterPassword()
        {
            if (this.Password == this.productPassword)
            {
                this.CloseAction?.Invoke(true);
                return;
            }

            this.viewManager.ShowUserMessageDialog(UserMessageType.Warning, UiTexts.hdrIncorrectPassword, UiTexts.msgIncorrectPassword, ButtonDefinition.Close);
            this.Password = string.Empty;
        }

        public void ChangePassword()
        {
            var knowsOldPassword = !this.userAuthorization.IsPasswordAdmin;
            var changePassword = this.viewModelFactory.CreateChangePasswordViewModel(this.productPassword, this.MaxPasswordLength, knowsOldPassword);
            if (!this.viewManager.ShowDialog(changePassword))
            {
                return;
            }

            this.PasswordChangeMode = knowsOldPassword ? PasswordChangeMode.KnownOldPassword : PasswordChangeMode.UnknownOldPassword;
            this.Password = changePassword.NewPassword;
            this.CloseAction?.Invoke(true);
        }
    }
}
