namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System;
    using Baf.Ui.Common;
    using Baf.Utility.Interfaces.ErrorHandling;
    using Views.Manager;

    /// <summary>
    /// Entering a new password twice (and the old one where it is shown): valid when the new password is given,
    /// fits the maximum length, is confirmed, and the old password, where asked for, matches.
    /// </summary>
    internal class ChangePasswordViewModel : NotifyPropertyChanged, IChangePasswordViewModel
    {
        private readonly string currentPassword;
        private readonly IErrorHandler errorHandler;
        private readonly IViewManager viewManager;
        private string oldPassword;
        private string newPassword;
        private string confirmNewPassword;
        private bool isValid;

        public ChangePasswordViewModel(string oldPassword, IErrorHandler errorHandler, IViewManager viewManager, int maxPasswordLength, bool showOldPassword)
        {
            this.currentPassword = oldPassword ?? string.Empty;
            this.errorHandler = errorHandler;
            this.viewManager = viewManager;
            this.MaxPasswordLength = maxPasswordLength;
            this.ShowOldPassword = showOldPassword;
            this.oldPassword = showOldPassword ? string.Empty : this.currentPassword;
        }

        public event Action PasswordValidated;

        public bool ShowOldPassword { get; private set; }
        public int MaxPasswordLength { get; private set; }

        public string OldPassword
        {
            get { return this.oldPassword; }
            set { this.oldPassword = value; this.Validate(); }
        }

        public string NewPassword
        {
            get { return this.newPassword; }
            set { this.newPassword = value; this.Validate(); }
        }

        public string ConfirmNewPassword
        {
            get { return this.confirmNewPassword; }
            set { this.confirmNewPassword = value; this.Validate(); }
        }

        public bool IsValid
        {
            get { return this.isValid; }
            set
            {
                this.isValid = value;
                this.RaisePropertyChanged(() => this.IsValid);
            }
        }

        private void Validate()
        {
            this.IsValid = !string.IsNullOrEmpty(this.newPassword)
                           && this.newPassword.Length <= this.MaxPasswordLength
                           && this.newPassword == this.confirmNewPassword
                           && this.oldPassword == this.currentPassword;
            this.PasswordValidated?.Invoke();
        }
    }
}
