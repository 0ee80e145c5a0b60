/*
 * Delegate passing a pre-configured choice view model; the handler reports its outcome through the
 * out result.
 */
using System;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void PreConfiguredUwaChoiceEventHandler(Object sender, IPreConfiguredUwaViewModel viewModel, out Boolean result);
}
