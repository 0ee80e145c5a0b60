/*
 * Delegate passing a UWA configuration view model to a handler that opens its view.
 */
using System;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void OpenUwaConfigurationViewEventHandler(Object sender, IUwaConfigurationViewModel viewModel);
}
