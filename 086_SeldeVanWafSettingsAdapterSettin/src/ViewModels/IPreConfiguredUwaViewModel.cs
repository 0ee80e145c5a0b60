/*
 * View model for the pre-configured UWA choice dialog. It has flags for a loaded or blank
 * configuration, an apply command with a success flag and a saving state, a close event, and an
 * event for opening the UWA configuration view.
 */
using System;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface IPreConfiguredUwaViewModel
    {
        event EventHandler RaiseClose;
        event OpenUwaConfigurationViewEventHandler OpenUwaConfiguration;

        Boolean ApplyChangesSucceeded { get; set; }

        Boolean IsLoadedConfiguration { get; set; }
        Boolean IsBlankConfiguration { get; set; }

        Boolean IsSaving { get; set;}
        ICommand ApplyChangesCommand { get; }
    }
}
