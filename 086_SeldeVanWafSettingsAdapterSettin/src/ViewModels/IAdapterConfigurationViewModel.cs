using System.Collections.Generic;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    /// <summary>
    /// Defined the contract for the AdapterConfigurationViewModel.
    /// </summary>
    public interface IAdapterConfigurationViewModel
    {
        /// <summary>
        /// Save Adapter Configuration event
        /// </summary>
        event UwaConfigurationSavedEventHandler UwaConfigurationSaved;

        /// <summary>
        /// Open Uwa configuration event
        /// </summary>
        event OpenUwaConfigurationViewEventHandler OpenUwaConfiguration;

        /// <summary>
        /// Signal Strength of Adapter and CommunicationUnit Event
        /// </summary>
        event OpenUwaViewEventHandler OpenSignalStrength;

        /// <summary>
        /// OpenFirmwareUpdate Event.
        /// </summary>
        event System.EventHandler OpenFirmwareUpdate;

        /// <summary>
        /// CloseFirmwareConditionsView Event.
        /// </summary>
        event System.EventHandler CloseFirmwareConditions;

        /// <summary>
        /// OpenCommunicationUnitConfiguration Event.
        /// </summary>
        event OpenCommunicationUnitConfigurationViewEventHandler OpenCommunicationUnitConfiguration;

        /// <summary>
        /// AdapterActivated Event.
        /// </summary>
        event AdapterActivatedEventHandler AdapterActivated;

        /// <summary>
        /// Gets or sets the selected adapter which the user made the selection
        /// </summary>
        IAdapter SelectedAdapter { get; set; }

        /// <summary>
        /// Gets or sets the cancelled adapter which the user made the selection
        /// </summary>
        IAdapterDriver CancelledAdapterDriver { get; set; }

        /// <summary>
        /// Gets or sets the selected adapter driver which the user made the selection
        /// </summary>
        IAdapterDriver SelectedAdapterDriver { get; set; }

        /// <summary>
        /// Gets the local adapter drivers
        /// </summary>
        ICollection<IAdapterDriver> LocalAdapterDrivers { get; }

        /// <summary>
        /// Gets the activate adapter Command
        /// </summary>
        ICommand ActivateAdapterCommand { get; }

        ICommand OpenCommunicationUnitConfigurationViewCommand { get; }

        ICommand OpenSignalStrengthViewCommand { get; }

        /// <summary>
        /// OpenStatus Event.
        /// </summary>
        event OpenUwaInformationViewEventHandler OpenStatus;

        /// <summary>
        /// Gets the OpenStatus command.
        /// </summary>
        ICommand OpenStatusViewCommand { get; }
    }
}
