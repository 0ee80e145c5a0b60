/*
 * View model contract for changing a password. It holds the old, new and confirmed entries, a
 * maximum length, a flag for showing the old-password field and a validity flag, and raises
 * PasswordValidated.
 */
using System;
using System.ComponentModel;
using SeldeVan.Waf.ParameterProgramming.Ui.Views;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    internal interface IChangePasswordViewModel : IViewModel, INotifyPropertyChanged
    {
        string OldPassword { get; set; }
        bool ShowOldPassword { get; }
        int MaxPasswordLength { get; }
        string NewPassword { get; set; }
        string ConfirmNewPassword { get; set; }
        bool IsValid { get; set; }

        event Action PasswordValidated;
    }
}
