/*
 * Delegate passing a UWA adapter to a handler, with the sender typed as a plain object.
 */
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void OpenUwaInformationViewEventHandler(object sender, IUwaAdapter adapter);
}
