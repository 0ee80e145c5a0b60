/*
 * Drives a settings dialog that chooses how a hardware adapter driver connects. For non-UWA
 * drivers it builds a map of recommended connection types (USB, WLAN, Bluetooth) from the device
 * IDs stored in the driver's configuration, and lets the user pick one of them or an advanced
 * adapter. For UWA drivers it lists the client-side wireless adapter configurations and offers a
 * USB or WLAN mode. ApplyChanges calls SetSelectedAdapter to write the choice into
 * AdapterDriver.SelectedAdapter, asks the adapter manager to activate that adapter and refresh,
 * then raises Close. Child dialogs are opened by raising events that carry child view models, and
 * closing any child also closes this one.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.Waf.Settings.AdapterSettings.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.Exceptions;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;
using SeldeVan.Waf.Settings.Common;
using SeldeVan.Waf.Utility;
#endregion

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    /// <summary>
    ///     Class for controlling Communication Unit and hardware adapter configuration settings
    /// </summary>
    public class CommunicationUnitConfigurationViewModel : NotifyPropertyChanged, ICommunicationUnitConfigurationViewModel, ISettingsViewModel
    {
        #region Private Fields
        /// <summary>
        /// Explicit override for Configurations. While it is null, every read of Configurations
        /// looks the configuration up again by driver name.
        /// </summary>
        private AdapterConfigurationsAdapterConfiguration _config;
        /// <summary>
        /// Backing field for IsSaving. It is true while an apply or remove operation is awaiting
        /// the adapter manager.
        /// </summary>
        private bool                                                          isSaving;
        /// <summary>
        /// Holds the default pair (null key, null value) until the constructor finds a
        /// configuration and assigns a real pair.
        /// </summary>
        private KeyValuePair<string, IAdapter>                                selectedRecommendedSetting;
        private UwaConnectionMode                                             uwaConnectionMode;
        private ICollection<IUwaAdapter>                                      uwaAdapters;
        /// <summary>
        /// The constructor and RefreshUwaProperties write this field directly, which skips the
        /// property setter's change notification and mismatch check.
        /// </summary>
        private IUwaAdapter                                                   selectedUwaAdapter;
        /// <summary>
        /// The command fields are created lazily by their property getters, so each property
        /// returns the same instance on every read.
        /// </summary>
        private DelegateCommand                                               applyChangesCommand;
        private DelegateCommand                                               cancelCommand;
        private DelegateCommand                                               editUwaConfigurationCommand;
        private DelegateCommand                                               removeUwaConfigurationCommand;
        #endregion


        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="CommunicationUnitConfigurationViewModel "/>
        /// </summary>
        /// <param name="adapterDriver">Adapter driver</param>
        public CommunicationUnitConfigurationViewModel(IAdapterDriver adapterDriver)
            : this(adapterDriver, Domains.Adapter.AdapterManager.Instance)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="CommunicationUnitConfigurationViewModel "/>
        /// </summary>
        /// <param name="adapterDriver">Adapter driver</param>
        /// <param name="adapterManager">Adapter manager</param>
        public CommunicationUnitConfigurationViewModel(IAdapterDriver adapterDriver, IAdapterManager adapterManager)
        {
            // Both dependencies are checked before anything else, because the property reads that
            // follow go through AdapterManager and AdapterDriver.
            if (adapterManager == null)
            {
                throw new ArgumentNullException("adapterManager");
            }

            if (adapterDriver == null)
            {
                throw new ArgumentNullException("adapterDriver");
            }

            // Only UWA drivers ask the manager to refresh during construction.
            if (adapterDriver.IsUwa)
            {
                adapterManager.RefreshAsync();
            }

            // These assignments must come before the calls below, because the Configurations
            // getter reads AdapterManager and AdapterDriver.
            AdapterManager = adapterManager;

            AdapterDriver = adapterDriver;
            DriverName    = AdapterDriver.DriverName;

            // Read driver configuration
            RecommendedSettings = GetRecommendedSettings();
            // This is false when the dictionary is null (no configuration, or a UWA driver) or
            // empty (no stored device ID matched an adapter).
            HasConfiguration    = RecommendedSettings != null && RecommendedSettings.Count > 0;
            UseRecommendedSetting = CheckSettingUsed();

            // SelectedDeviceID is stored as a string. A null, empty or non-numeric value leaves
            // the parsed ID at 0, so the search below then looks for an adapter whose device ID is
            // 0. For example, "12" selects the first adapter with SelectedDeviceId 12, or null if
            // there is none.
            int selectedDeviceID;
            int.TryParse(Configurations.SelectedDeviceID, out selectedDeviceID);

            SelectedAdvancedSetting = AdapterDriver.Adapters.FirstOrDefault(a => a.SelectedDeviceId == selectedDeviceID);

            // Without a configuration, SelectedRecommendedSetting keeps its default empty pair.
            if (HasConfiguration)
            {
                SelectedRecommendedSetting = GetSelectedRecommendedSetting();
            }

            if (AdapterDriver.IsUwa)
            {
                // Fills the UWA list, the initial selection and the connection mode from this
                // driver's adapters.
                RefreshUwaProperties(AdapterDriver);
            }
        }
        #endregion


        #region Events
        /// <summary>
        ///     Occurs when message is shown
        /// </summary>
        public event ShowMessageEventHandler ShowMessage;

        /// <summary>
        ///     Occurs when Uwa configuration window is shown
        /// </summary>
        public event OpenUwaConfigurationViewEventHandler OpenUwaConfiguration;

        /// <summary>
        ///     Occurs when removing Uwa configuration
        /// </summary>
        public event ShowConfirmDialogEventHandler ConfirmRemove;

        /// <summary>
        ///     Occurs when running configuration mismatch check
        /// </summary>
        public event OpenConfigurationMismatchResolverEventHandler OpenSettingMismatchResolver;

        /// <summary>
        ///     Occurs when showing pre configured Uwa choice window
        /// </summary>
        public event PreConfiguredUwaChoiceEventHandler PreConfiguredUwaChoice;

        /// <summary>
        ///     Occurs when window is closed
        /// </summary>
        public event EventHandler Close;
        #endregion


        #region Private Properties

        /// <summary>
        ///     Gets or sets the driver name for setting only a single adapter
        ///     This is used when we can't get the actual adapter driver connected
        /// </summary>
        private string DriverName { get; set; }

        private IAdapterManager AdapterManager { get; set; }

        /// <summary>
        /// This value is recomputed on every read, so it reflects the manager's latest refresh. It
        /// finds the manager's driver with the name cached at construction, then returns the first
        /// wireless UWA adapter whose data came from the adapter itself over a USB connection. It
        /// returns null if the driver or such an adapter is absent.
        /// </summary>
        private IUwaAdapter ConnectedToUsbWirelessAdapter
        {
            get
            {
                var adapterDriver =
                    AdapterManager.AdapterDrivers.FirstOrDefault(a => a.DriverName == DriverName);

                if (adapterDriver != null)
                {
                    return
                        adapterDriver.Adapters.OfType<IWirelessUwaAdapter>().FirstOrDefault(
                            a => a.DataSource == ConfigurationSource.Adapter
                                 && a.ConnectionMode == ConnectionMode.Usb);
                }

                return null;
            }
        }
        #endregion


        #region Public Properties

        /// <summary>
        ///     Gets or sets a value indicating whether the adapter is saving
        /// </summary>
        public bool IsSaving
        {
            get { return isSaving; }
            set
            {
                isSaving = value;
                RaisePropertyChanged(() => IsSaving);
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the connected adapter is Vocom2
        /// </summary>
        public bool IsVocom2
        {
            // Delegates to the IsVocom2 extension on the advanced adapter that was picked from the
            // stored selected device ID.
            get { return SelectedAdvancedSetting.IsVocom2(); }
        }

        /// <summary>
        ///     Gets or sets the adapter driver
        /// </summary>
        public IAdapterDriver AdapterDriver { get; set; }

        /// <summary>
        ///     Gets or sets the configurations
        /// </summary>
        public AdapterConfigurationsAdapterConfiguration Configurations
        {
            get
            {
                // If no override was set, the configuration is looked up by the driver's name each
                // time this getter runs.
                return _config
                       ?? AdapterManager.Configuration.GetConfig(AdapterDriver.DriverName);
            }

            set
            {
                _config = value;
            }
        }

        /// <summary>
        ///     Gets or sets the selected advance setting
        /// </summary>
        public IAdapter SelectedAdvancedSetting { get; set; }

        /// <summary>
        ///     Gets or sets the selected recommended setting
        /// </summary>
        public KeyValuePair<string, IAdapter> SelectedRecommendedSetting
        {
            get
            {
                return selectedRecommendedSetting;
            }

            set
            {
                // KeyValuePair equality compares both the key and the value, so assigning an equal
                // pair raises no notification.
                if (!selectedRecommendedSetting.Equals(value))
                {
                    selectedRecommendedSetting = value;
                    RaisePropertyChanged(() => SelectedRecommendedSetting);
                }
            }
        }

        /// <summary>
        ///     Gets or sets a value indicating whether to use the recommended setting
        /// </summary>
        public bool UseRecommendedSetting { get; set; }

        /// <summary>
        ///     Gets a value indicating whether apply changes succeeded
        /// </summary>
        public bool ApplyChangesSucceeded { get; protected set; }

        /// <summary>
        ///     Gets the recommended settings
        /// </summary>
        public IDictionary<string, IAdapter> RecommendedSettings { get; private set; }

        /// <summary>
        ///     Gets or sets a value indicating whether there is a configuration
        /// </summary>
        public bool HasConfiguration { get; set; }

        /// <summary>
        ///     Gets or sets the Uwa connection mode
        /// </summary>
        public UwaConnectionMode UwaConnectionMode
        {
            get
            {
                return uwaConnectionMode;
            }

            set
            {
                // Only a real change raises the notification and writes the business trace, which
                // records the driver alias and the new mode.
                if (uwaConnectionMode != value)
                {
                    uwaConnectionMode = value;
                    RaisePropertyChanged(() => UwaConnectionMode);
                    Tracer.TraceBusinessTask("Configuring adapter connection mode - {0} - {1}", AdapterDriver.Alias, uwaConnectionMode);
                }
            }
        }

        /// <summary>
        ///     Gets the Uwa adapters
        /// </summary>
        public ICollection<IUwaAdapter> UwaAdapters
        {
            get
            {
                return uwaAdapters;
            }

            private set
            {
                // Equals(object, object) is true for the same instance or equal collections, in
                // which case no notification is raised.
                if (Equals(uwaAdapters, value))
                {
                    return;
                }

                uwaAdapters = value;
                RaisePropertyChanged(() => UwaAdapters);
            }
        }

        /// <summary>
        ///     Gets the selected Uwa adapter
        /// </summary>
        public IUwaAdapter SelectedUwaAdapter
        {
            get
            {
                // When nothing is selected, the getter defaults to the first list entry and stores
                // it without raising a notification. For example, if the list is [A, B] and none
                // is selected, it returns A.
                if (selectedUwaAdapter == null && UwaAdapters != null)
                {
                    selectedUwaAdapter = UwaAdapters.FirstOrDefault();
                }

                return selectedUwaAdapter;
            }

            set
            {
                // Comparing interfaces with == compares references, so re-assigning the same
                // instance is ignored.
                if (selectedUwaAdapter == value)
                {
                    return;
                }

                selectedUwaAdapter = value;
                RaisePropertyChanged(() => SelectedUwaAdapter);

                // Any new non-null selection that is not a Vocom2 adapter triggers the mismatch
                // check, which may open the resolver dialog.
                if (selectedUwaAdapter != null && !selectedUwaAdapter.IsVocom2())
                {
                    RunAdapterMismatchCheck();
                }
            }
        }

        /// <summary>
        ///     Gets apply changes command
        /// </summary>
        public ICommand ApplyChangesCommand
        {
            get
            {
                // Created on first access and then reused.
                return applyChangesCommand ?? (applyChangesCommand = new DelegateCommand(ApplyChanges));
            }
        }

        /// <summary>
        ///     Gets cancel command
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new DelegateCommand(Cancel));
            }
        }

        /// <summary>
        ///     Gets edit configuration command
        /// </summary>
        public ICommand EditUwaConfigurationCommand
        {
            get
            {
                return editUwaConfigurationCommand ?? (editUwaConfigurationCommand =
                    new DelegateCommand(EditUwaConfiguration, CanEditUwaConfiguration));
            }
        }

        /// <summary>
        ///     Gets remove configuration command
        /// </summary>
        public ICommand RemoveUwaConfigurationCommand
        {
            get
            {
                return removeUwaConfigurationCommand ?? (removeUwaConfigurationCommand =
                    new DelegateCommand(RemoveUwaConfiguration, CanRemoveUwaConfiguration));
            }
        }
        #endregion


        #region Public Methods

        /// <summary>
        ///     Apply changes
        /// </summary>
        public async void ApplyChanges()
        {
            // The choice must be written into AdapterDriver.SelectedAdapter first, because that
            // property is what gets activated below.
            SetSelectedAdapter();

            // The finally block resets IsSaving whether activation or refresh succeeds or throws.
            try
            {
                IsSaving = true;
                await AdapterManager.SetActiveAdapterAsync(AdapterDriver.SelectedAdapter);
                await AdapterManager.RefreshAsync();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                // The exception is traced and rethrown with its stack intact. Because this is an
                // async void method, the exception surfaces on the captured synchronization
                // context rather than to a caller.
                throw;
            }
            finally
            {
                IsSaving = false;
            }

            // This line is reached only after activation and refresh have both completed.
            Tracer.TraceBusinessTask("Connection type selected - OK");

            // The trace records which path was saved. For non-UWA drivers it checks whether the
            // saved adapter equals the recommended value or the advanced choice; a non-UWA adapter
            // matching neither writes no trace. UWA drivers always log the connection mode.
            if (!AdapterDriver.IsUwa && AdapterDriver.SelectedAdapter.Equals(selectedRecommendedSetting.Value))
            {
                Tracer.TraceBusinessTask("Adapter connection mode configured");
            }
            else if (!AdapterDriver.IsUwa && AdapterDriver.SelectedAdapter.Equals(SelectedAdvancedSetting))
            {
                Tracer.TraceBusinessTask("Adapter advanced settings configured");
            }
            else if (AdapterDriver.IsUwa)
            {
                Tracer.TraceBusinessTask("Adapter connection mode configured");
            }

            // The dialog closes only after a successful save.
            RaiseClose();
        }

        /// <summary>
        ///     Cancel
        /// </summary>
        public void Cancel()
        {
            RaiseClose();
        }

        /// <summary>
        ///     Edit Uwa configuration
        /// </summary>
        public void EditUwaConfiguration()
        {
            ConfigureWirelessUwaAdapter();
        }

        /// <summary>
        ///     Remove Uwa configuration
        /// </summary>
        public async void RemoveUwaConfiguration()
        {
            // Removal defaults to yes, so if no ConfirmRemove handler is attached, removal
            // proceeds without asking.
            bool? remove = true;

            // IsSaving is set before the confirmation is shown and cleared on every path below.
            IsSaving = true;
            if (ConfirmRemove != null)
            {
                // The handler reports the user's answer through the out parameter. Either null or
                // false cancels the removal.
                ConfirmRemove(this, out remove);
            }

            if (remove != null && (bool)remove)
            {
                // Removes the currently selected wireless configuration; this may be the first
                // list entry supplied by the getter's default.
                await AdapterManager.RemoveAdapterAsync(SelectedUwaAdapter);

                try
                {
                    Tracer.TraceBusinessTask("Configuring adapter connection mode - {0} - {1}", AdapterDriver.Alias, AdapterDriver.Mode);
                    // After removal, the driver falls back to its USB UWA adapter. Single throws
                    // if there is not exactly one such adapter.
                    await AdapterManager.SetActiveAdapterAsync(
                             AdapterDriver.Adapters.Single(a => a is IUsbUwaAdapter));
                    await AdapterManager.RefreshAsync();
                    Tracer.TraceBusinessTask("Adapter connection mode configured");
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                    throw;
                }
                finally
                {
                    IsSaving = false;
                }

                // Closes only after a confirmed removal has finished reactivating USB.
                RaiseClose();
            }
            else
            {
                // The removal was cancelled, so the busy flag is simply cleared.
                IsSaving = false;
            }
        }

        /// <summary>
        ///     Run missing adapter configuration check
        /// </summary>
        public void RunMissingAdapterConfigurationCheck()
        {
            // The three cases are tested in order and only the first match acts. A Vocom2 advanced
            // setting selects a newly built client-side wireless Vocom2 adapter; the setter then
            // skips the mismatch check because that adapter is Vocom2.
            if (SelectedAdvancedSetting.IsVocom2())
            {
                SelectedUwaAdapter = CreateBasicWlanVocom2Adapter();

            }
            else if (IsConnectedAdapterConfigurationMissingFromClient())
            {
                // In this branch the USB-connected adapter has no client configuration with its
                // serial number. An unnamed adapter is reset to its defaults and opened for
                // configuration; a named one is offered as a pre-configured choice.
                if (string.IsNullOrEmpty(ConnectedToUsbWirelessAdapter.Name))
                {
                    AdapterManager.ResetAdapterToDefault(ConnectedToUsbWirelessAdapter);
                    ConfigureWirelessUwaAdapter();
                }
                else
                {
                    var viewModel = new PreConfiguredUwaViewModel(ConnectedToUsbWirelessAdapter);
                    // Closing the choice dialog also closes this one.
                    viewModel.RaiseClose += OnRaiseClose;
                    RaisePreConfiguredUwaChoice(viewModel);
                }
            }
            else if (UwaAdapters == null || !UwaAdapters.Any())
            {
                // Connected Uwa adapter has empty configuration settings, so switching back to USB
                // This should only happen if the client is used in combination with a virgin 
                // Uwa adapter or when an adapter is initialised
                UwaConnectionMode = UwaConnectionMode.Usb;
                // Reports the empty list through the shared error handler, using a resource header
                // and message, after the mode has already been switched to USB.
                ErrorHandler.Instance.HandleException(
                        new AdapterNotConnectedException(),
                        Resources.UwaAdapter.msgEmptyWlanList_Hdr,
                        Resources.UwaAdapter.msgEmptyWlanList);
            }
        }

        /// <summary>
        /// Create basic wlan Vocom2 adapter
        /// </summary>
        private WirelessVocom2Adapter CreateBasicWlanVocom2Adapter()
        {
            // The adapter is built as client-sourced with a wireless connection mode, and it takes
            // its support information from the manager's currently active adapter.
            var information = new UwaAdapterInformation(0, null, 0);
            var adapter = new WirelessVocom2Adapter(
                information, 
                AdapterConfiguration.strAdapterVocom2,
                "Wireless",
                2,
                AdapterManager.ActiveAdapter.SupportInformation,
                ConfigurationSource.Client,
                false,
                ConnectionMode.Wireless,
                "VOCOMII wireless");

            return adapter;
        }

        /// <summary>
        ///     Configure Uwa adapter
        /// </summary>
        private void ConfigureWirelessUwaAdapter()
        {
            // Opens the configuration dialog for the adapter that is currently connected over USB.
            var configurationViewModel = new UwaConfigurationViewModel(ConnectedToUsbWirelessAdapter, false);
            // Closing the configuration dialog also closes this one.
            configurationViewModel.RaiseClose += OnRaiseClose;
            RaiseOpenUwaSettings(configurationViewModel);
        }

        /// <summary>
        /// A single handler is shared by every child view model, so closing any child closes this
        /// dialog.
        /// </summary>
        private void OnRaiseClose(object sender, EventArgs e)
        {
            RaiseClose();
        }

        /// <summary>
        ///     Check for Uwa adapter configuration mismatch
        /// </summary>
        public void RunAdapterMismatchCheck()
        {
            // The check applies only when a selected configuration and a USB-connected adapter
            // both exist and share a serial number; otherwise nothing happens.
            if (SelectedUwaAdapter == null || ConnectedToUsbWirelessAdapter == null
                || SelectedUwaAdapter.UwaInformation.SerialNumber != ConnectedToUsbWirelessAdapter.UwaInformation.SerialNumber)
            {
                return;
            }

            // If the connected adapter's configuration differs from the selected client
            // configuration, a resolver view model built from both is handed to the
            // OpenSettingMismatchResolver handler.
            if (!ConnectedToUsbWirelessAdapter.IsConfigurationMatch(SelectedUwaAdapter))
            {
                var configurationViewModel = new UwaConfigurationMismatchViewModel(
                    ConnectedToUsbWirelessAdapter,
                    SelectedUwaAdapter);

                RaiseOpenSettingMismatchResolver(configurationViewModel);
                configurationViewModel.RaiseClose += OnRaiseClose;
            }
        }
        #endregion


        #region Private methods

        /// <summary>
        ///     Refresh Uwa adapter settings
        /// </summary>
        /// <param name="adapterDriver">Adapter driver</param>
        private void RefreshUwaProperties(IAdapterDriver adapterDriver)
        {
            // Keeps only client-sourced wireless adapters, sorts them by name and copies them into
            // a list. For example, client "B", client "A" and adapter-sourced "C" give [A, B].
            UwaAdapters =
                adapterDriver.Adapters.OfType<IWirelessUwaAdapter>().Where(
                    a => a.DataSource == ConfigurationSource.Client).OrderBy(a => a.Name).Cast<IUwaAdapter>().ToList();

            // The field is written directly to avoid the setter's mismatch check. It is null when
            // no entry is flagged as selected, and the getter then falls back to the first entry.
            selectedUwaAdapter = UwaAdapters.FirstOrDefault(a => a.IsSelected);
            // The mode is WLAN if exactly one listed adapter is flagged as selected, and USB
            // otherwise.
            UwaConnectionMode = GetUwaConnectionMode();
        }

        /// <summary>
        ///     Raise close event
        /// </summary>
        private void RaiseClose()
        {
            // Raising Close is skipped when there are no subscribers.
            if (Close != null)
            {
                Close(this, new EventArgs());
            }
        }

        /// <summary>
        ///     Check if setting is used
        /// </summary>
        /// <returns>The check</returns>
        private bool CheckSettingUsed()
        {
            // The device ID is formatted with the invariant culture to match the stored strings.
            // For example, ID 3 with a WLAN device ID of "3" returns true. A null configuration
            // returns false.
            string selectedDeviceId = AdapterDriver.SelectedAdapter.SelectedDeviceId.ToString(CultureInfo.InvariantCulture);
            return Configurations != null
                   && (Configurations.USBDevice.Id == selectedDeviceId || Configurations.BTDevice.Id == selectedDeviceId
                       || Configurations.WLANDevice.Id == selectedDeviceId);
        }

        /// <summary>
        ///     Get the recommended settings
        /// </summary>
        /// <returns>The recommended settings</returns>
        private IDictionary<string, IAdapter> GetRecommendedSettings()
        {
            // UWA drivers and drivers without a configuration get null, which makes
            // HasConfiguration false.
            if (Configurations == null || AdapterDriver.IsUwa)
            {
                return null;
            }

            var recommendedSettings = new Dictionary<string, IAdapter>();
            // id and type track the group being processed, so a failure message names the last
            // device ID and connection type that was reached.
            var id                  = string.Empty;
            var type                = string.Empty;

            try
            {
                // Each of the USB, WLAN and Bluetooth groups is handled the same way. An empty ID
                // is skipped, the adapter is matched by its invariant string device ID, and an
                // entry is added only when an adapter is found.
                if (!string.IsNullOrEmpty(Configurations.USBDevice.Id))
                {
                    id   = Configurations.USBDevice.Id;
                    type = "USB";

                    var adapter =
                        AdapterDriver.Adapters.FirstOrDefault(
                            a => a.SelectedDeviceId.ToString(CultureInfo.InvariantCulture) == Configurations.USBDevice.Id);

                    if (adapter != null)
                    {
                        recommendedSettings.Add(AdapterSelection.strConnectionTypeUsb, adapter);
                    }
                }

                if (!string.IsNullOrEmpty(Configurations.WLANDevice.Id))
                {
                    id   = Configurations.WLANDevice.Id;
                    type = "WLAN";

                    var adapter =
                        AdapterDriver.Adapters.FirstOrDefault(
                            a => a.SelectedDeviceId.ToString(CultureInfo.InvariantCulture)
                                 == Configurations.WLANDevice.Id);

                    if (adapter != null)
                    {
                        recommendedSettings.Add(AdapterSelection.strConnectionTypeWlan, adapter);
                    }
                }

                if (!string.IsNullOrEmpty(Configurations.BTDevice.Id))
                {
                    id   = Configurations.BTDevice.Id;
                    type = "Bluetooth";

                    var adapter =
                        AdapterDriver.Adapters.FirstOrDefault(
                            a => a.SelectedDeviceId.ToString(CultureInfo.InvariantCulture)
                                 == Configurations.BTDevice.Id);

                    if (adapter != null)
                    {
                        recommendedSettings.Add(AdapterSelection.strConnectionTypeBluetooth, adapter);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the three lookups is wrapped with the driver alias, driver
                // name, and the last ID and type reached. For example, a failure in the Bluetooth
                // step with ID "7" names "7" and "Bluetooth".
                throw new AdapterConfigurationException(
                        string.Format(
                            "Unmatched DeviceId: '{0}' in .ini-file for adapter '{1}', driver '{2}' and connection type '{3}'.",
                            id,
                            AdapterDriver.Alias,
                            AdapterDriver.DriverName,
                            type),
                        ex);
            }

            // The result can be empty when no stored ID matches an adapter.
            return recommendedSettings;
        }

        /// <summary>
        ///     Set the selected adapter
        /// </summary>
        private void SetSelectedAdapter()
        {
            // A UWA driver in USB mode always activates its single USB UWA adapter; Single throws
            // unless there is exactly one.
            if (AdapterDriver.IsUwa && UwaConnectionMode == UwaConnectionMode.Usb)
            {
                AdapterDriver.SelectedAdapter = AdapterDriver.Adapters.Single(a => a is IUsbUwaAdapter);
            }
            else if (AdapterDriver.IsUwa && UwaConnectionMode == UwaConnectionMode.Wlan)
            {
                // A UWA driver in WLAN mode uses the selected wireless configuration, which may be
                // the first entry supplied by the getter's default.
                AdapterDriver.SelectedAdapter = SelectedUwaAdapter;
            }
            else
            {
                // All other cases use the recommended adapter when that option is on and the pair
                // holds an adapter; otherwise they use the advanced choice.
                if (UseRecommendedSetting && SelectedRecommendedSetting.Value != null)
                {
                    AdapterDriver.SelectedAdapter = SelectedRecommendedSetting.Value;
                    // The RP1210 trace is written only for non-UWA drivers, with the mode passed
                    // through GetAdapterDriverMode.
                    if (!AdapterDriver.IsUwa) Tracer.TraceBusinessTask("Configuring RP1210 adapter connection mode - {0} - {1}", AdapterDriver.Alias, GetAdapterDriverMode(AdapterDriver.Mode));
                }
                else
                {

                    AdapterDriver.SelectedAdapter = SelectedAdvancedSetting;
                    if (!AdapterDriver.IsUwa) Tracer.TraceBusinessTask("Configuring RP1210 adapter advanced settings - {0}", AdapterDriver.Alias);
                }
            }
        }

        /// <summary>
        /// Returns "Undefined" for a blank mode or a mode of "-" once trimmed, and returns the mode
        /// unchanged otherwise. For example, " - " gives "Undefined" and "USB" gives "USB".
        /// </summary>
        private string GetAdapterDriverMode(string mode)
        {
            if (string.IsNullOrWhiteSpace(mode) || AdapterDriver.Mode.Trim() == "-")
            {
                return "Undefined";
            }
            else { return mode; }
            
        }
        /// <summary>
        ///     Get the selected recommended setting
        /// </summary>
        /// <returns>The selected recommended setting</returns>
        private KeyValuePair<string, IAdapter> GetSelectedRecommendedSetting()
        {
            // The current adapter's device ID is mapped to a connection type, checking USB, then
            // WLAN, then Bluetooth, so the first match wins. For example, ID 5 with both USB and
            // WLAN set to "5" gives the USB key.
            var setting = AdapterDriver.SelectedAdapter;
            string connectionType;
            string selectedDeviceId = setting.SelectedDeviceId.ToString(CultureInfo.InvariantCulture);

            if (selectedDeviceId == Configurations.USBDevice.Id)
            {
                connectionType = AdapterSelection.strConnectionTypeUsb;
            }
            else if (selectedDeviceId == Configurations.WLANDevice.Id)
            {
                connectionType = AdapterSelection.strConnectionTypeWlan;
            }
            else if (selectedDeviceId == Configurations.BTDevice.Id)
            {
                connectionType = AdapterSelection.strConnectionTypeBluetooth;
            }
            else
            {
                // If no stored ID matches, the pair falls back to the USB key and the adapter
                // matching the USB device ID. That adapter can be null.
                connectionType = AdapterSelection.strConnectionTypeUsb;
                setting        = AdapterDriver.Adapters.FirstOrDefault(
                        a => a.SelectedDeviceId.ToString(CultureInfo.InvariantCulture) == Configurations.USBDevice.Id);
            }

            var recommendedSetting = new KeyValuePair<string, IAdapter>(connectionType, setting);
            return recommendedSetting;
        }

        /// <summary>
        ///     Get the Uwa connection mode
        /// </summary>
        /// <returns>The Uwa connection mode</returns>
        private UwaConnectionMode GetUwaConnectionMode()
        {
            if (UwaAdapters != null)
            {
                // SingleOrDefault throws if more than one adapter is flagged as selected.
                var selectedUwaAdapter = UwaAdapters.SingleOrDefault(a => a.IsSelected);

                if (selectedUwaAdapter != null)
                {
                    return UwaConnectionMode.Wlan;
                }
            }

            return UwaConnectionMode.Usb;
        }

        /// <summary>
        ///     Check if Uwa adapter can be configured
        /// </summary>
        /// <returns>true if it can be configured, otherwise false</returns>
        private bool CanEditUwaConfiguration()
        {
            // Editing is allowed only when the selected configuration belongs to the adapter
            // currently connected over USB, meaning they have the same serial number.
            return SelectedUwaAdapter != null && ConnectedToUsbWirelessAdapter != null
                   && SelectedUwaAdapter.UwaInformation.SerialNumber == ConnectedToUsbWirelessAdapter.UwaInformation.SerialNumber;
        }

        /// <summary>
        ///     Check if Uwa configuration can be removed
        /// </summary>
        /// <returns>true if it can be remove, otherwise false</returns>
        private bool CanRemoveUwaConfiguration()
        {
            // Removal needs only a selection, which the getter supplies whenever the list is
            // non-empty.
            return SelectedUwaAdapter != null;
        }

        /// <summary>
        ///     Check if connected Uwa adapter is missing from the client
        /// </summary>
        /// <returns>true if it is missing, otherwise false</returns>
        private bool IsConnectedAdapterConfigurationMissingFromClient()
        {
            // Returns true only when an adapter is connected over USB and no client configuration
            // has its serial number. Entries without UWA information are skipped.
            if (ConnectedToUsbWirelessAdapter != null)
            {
                var connectedSerialNumber = ConnectedToUsbWirelessAdapter.UwaInformation.SerialNumber;

                if (!UwaAdapters.Any(
                        a =>
                        a.UwaInformation != null && a.UwaInformation.SerialNumber == connectedSerialNumber))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///     Raise the open Uwa settings event
        /// </summary>
        /// <param name="viewModel">The Uwa configuration view model</param>
        private void RaiseOpenUwaSettings(IUwaConfigurationViewModel viewModel)
        {
            // Without a subscriber, no configuration dialog is shown.
            if (OpenUwaConfiguration != null)
            {
                OpenUwaConfiguration(this, viewModel);
            }
        }

        /// <summary>
        ///     Raise the open setting mismatch resolver event
        /// </summary>
        /// <param name="viewModel">The configuration mismatch view model</param>
        private void RaiseOpenSettingMismatchResolver(IUwaConfigurationMismatchViewModel viewModel)
        {
            if (OpenSettingMismatchResolver == null)
            {
                return;
            }

            bool isDialogResultOk;
            // The handler's dialog result is received through the out parameter but is not used.
            OpenSettingMismatchResolver(this, viewModel, out isDialogResultOk);
        }

        /// <summary>
        ///     Raise the pre Configured Uwa choice event
        /// </summary>
        /// <param name="viewModel">The pre configured Uwa view model</param>
        private void RaisePreConfiguredUwaChoice(IPreConfiguredUwaViewModel viewModel)
        {
            if (PreConfiguredUwaChoice == null)
            {
                return;
            }

            bool isDialogResultOk;
            // The dialog result is discarded here as well; what happens next depends on the child
            // view model raising its close event.
            PreConfiguredUwaChoice(this, viewModel, out isDialogResultOk);
        }
        #endregion
    }
}
