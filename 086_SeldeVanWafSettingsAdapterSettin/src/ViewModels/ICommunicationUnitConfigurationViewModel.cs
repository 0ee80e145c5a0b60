/*
 * The view model contract behind the communication unit settings page, extending
 * ISettingsViewModel. A view subscribes to its events to show messages, confirm a removal, and
 * open the UWA configuration, mismatch resolver and pre-configured choice dialogs. Three of those
 * handlers hand the dialog outcome back through an out parameter. Selection state holds a keyed
 * recommended setting, an advanced IAdapter and a flag for using the recommended one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Settings.Common;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface ICommunicationUnitConfigurationViewModel : ISettingsViewModel
    {
        event EventHandler Close;
        event ShowMessageEventHandler ShowMessage;
        event OpenUwaConfigurationViewEventHandler OpenUwaConfiguration;
        event ShowConfirmDialogEventHandler ConfirmRemove;
        /// <summary>
        /// With an out parameter on a multicast event, the raiser sees only the value written by
        /// the last handler that runs.
        /// </summary>
        event OpenConfigurationMismatchResolverEventHandler OpenSettingMismatchResolver;
        event PreConfiguredUwaChoiceEventHandler PreConfiguredUwaChoice;

        bool IsVocom2 { get; }
        IAdapterDriver AdapterDriver { get; }
        bool HasConfiguration { get; set; }
        bool UseRecommendedSetting { get; set; }
        /// <summary>
        /// A key-value pair is used so the selection can be bound directly to an entry of
        /// RecommendedSettings.
        /// </summary>
        KeyValuePair<String, IAdapter> SelectedRecommendedSetting { get; set; }
        IAdapter SelectedAdvancedSetting { get; set; }
        IDictionary<String, IAdapter> RecommendedSettings { get; }
        UwaConnectionMode UwaConnectionMode { get; set; }
        ICollection<IUwaAdapter> UwaAdapters { get; }
        IUwaAdapter SelectedUwaAdapter { get; set; }
        Boolean IsSaving { get; set; }
        ICommand EditUwaConfigurationCommand { get; }
        ICommand RemoveUwaConfigurationCommand { get; }

        void EditUwaConfiguration();
        void RemoveUwaConfiguration();
        void RunMissingAdapterConfigurationCheck();
        void RunAdapterMismatchCheck();
    }
}
