/*
 * Delegate reporting a saved configuration by adapter name, with a flag for whether to show a
 * message.
 */
using System;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void UwaConfigurationSavedEventHandler(Object sender, String adapterName, bool showMessage);
}
