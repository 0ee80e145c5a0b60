/*
 * Delegate passing a mismatch view model to a handler, which returns its outcome through the out
 * Boolean.
 */
using System;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void OpenConfigurationMismatchResolverEventHandler(Object sender, IUwaConfigurationMismatchViewModel viewModel, out Boolean result);
}
