/*
 * Stand-in for SeldeVan.Waf.Settings.Common.ISettingsModel (the maker's settings framework): the model
 * behind a settings page; ApplyChanges stores the page's values and tells whether that worked, Cancel
 * drops them.
 */
namespace SeldeVan.Waf.Settings.Common
{
    public interface ISettingsModel
    {
        bool ApplyChanges();

        void Cancel();
    }
}
