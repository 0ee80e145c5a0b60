/*
 * Stand-in for SeldeVan.Waf.Settings.Common.ISettingsViewModel (the maker's settings framework): what
 * the settings host asks of a settings page's view model: apply and cancel commands, and whether the
 * last apply succeeded.
 */
using System.Windows.Input;

namespace SeldeVan.Waf.Settings.Common
{
    public interface ISettingsViewModel
    {
        ICommand ApplyChangesCommand { get; }

        ICommand CancelCommand { get; }

        bool ApplyChangesSucceeded { get; }
    }
}
