/*
 * Password protection view model contract with commands and methods to enter or change the
 * password, a maximum length, and a CloseAction that takes a nullable bool result. Its
 * PasswordChangeMode reports whether the password changed and whether the old password was known.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    enum PasswordChangeMode
    {
        NotChanged = 0,
        KnownOldPassword = 1,
        UnknownOldPassword = 2,
    }

    internal interface IPasswordProtectionViewModel : IViewModel, INotifyPropertyChanged
    {
        string Password { get; set; }
        int MaxPasswordLength { get; }
        PasswordChangeMode PasswordChangeMode { get; }
        Action<bool?> CloseAction { get; set; }

        ICommand ChangePasswordCommand { get; }
        ICommand EnterPasswordCommand { get; }

        void ChangePassword();
        void EnterPassword();
    }
}
