/*
 * Backs the adapter settings view by exposing the adapter drivers and the current selection. It
 * builds commands that activate a driver or open the configuration and status views, and it turns
 * these requests into events that the hosting view handles. All state comes from one
 * IAdapterManager: its property changes are relayed as a refresh of every binding, and its
 * connected-adapter status drives the firmware update and firmware conditions events. The first
 * read of SelectedAdapterDriver records which driver to restore, and Cancel reactivates that
 * driver through ActivateAdapter if the user picked another one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.Exceptions;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    /// <summary>
    /// Viewmodel for managing operations of adapter configurations.
    /// </summary>
    public class AdapterConfigurationViewModel : NotifyPropertyChanged, IAdapterConfigurationViewModel
    {
        #region Fields

        /// <summary>
        /// Set by the first SelectedAdapter read; together with a null field, it decides when the
        /// getter falls back to the active adapter.
        /// </summary>
        private bool isSelectedAdapterInitialized;

        private IAdapter selectedAdapter;

        #endregion

        #region Events

        public event OpenUwaConfigurationViewEventHandler OpenUwaConfiguration;

        public event OpenUwaViewEventHandler OpenSignalStrength;

        /// <summary>
        /// This event is raised when Firmware Update found
        /// </summary>
        public event EventHandler OpenFirmwareUpdate;

        /// <summary>
        /// This event is raised when firmware condition required to close
        /// </summary>
        public event EventHandler CloseFirmwareConditions;

        /// <summary>
        /// This event is raised when CommunicationUnit Configuration 
        /// Window required to open.
        /// </summary>
        public event OpenCommunicationUnitConfigurationViewEventHandler OpenCommunicationUnitConfiguration;

        /// <summary>
        /// This event is raised when Uwa Configuration is saved.
        /// </summary>
        public event UwaConfigurationSavedEventHandler UwaConfigurationSaved;

        /// <summary>
        /// This event is raised when adapter activated successfully.
        /// </summary>
        public event AdapterActivatedEventHandler AdapterActivated;

        public event OpenUwaInformationViewEventHandler OpenStatus;

        #endregion

        #region Properties

        /// <summary>
        /// Keeps OpenFirmwareUpdate from being raised more than once per firmware check; the
        /// CheckingFirmware and Akron statuses clear it.
        /// </summary>
        private bool HasFirmwareUpdateCheckRun { get; set; }

        private IAdapterManager AdapterManager { get; set; }

        /// <summary>
        /// Adapter selected by the user. This may not be reflected by the AdapterManager.SelectedAdapter until confirmation.
        /// </summary>
        public IAdapter SelectedAdapter
        {
            get
            {
                // The getter falls back to the manager's active adapter whenever the field is
                // null, so a null assignment lasts only until the next read.
                if (this.isSelectedAdapterInitialized == false || this.selectedAdapter == null)
                {
                    this.selectedAdapter = this.AdapterManager.ActiveAdapter;
                    this.isSelectedAdapterInitialized = true;
                }

                return this.selectedAdapter;
            }

            set
            {
                // Compares references, so assigning the same adapter instance again raises no
                // change notification.
                if (!ReferenceEquals(this.selectedAdapter, value))
                {
                    this.selectedAdapter = value;
                    this.RaisePropertyChanged(() => this.SelectedAdapter);
                }
            }
        }

        /// <summary>
        /// Gets or sets the cancelled adapter which the user made the selection
        /// </summary>
        public IAdapterDriver cancelledAdapterDriver { get; set; }

        public IAdapterDriver CancelledAdapterDriver
        {
            get { return this.cancelledAdapterDriver; }
            set { this.cancelledAdapterDriver = value; }
        }

        /// <summary>
        /// Adapter Driver selected by the user. This may not be reflected by the AdapterManager.SelectedAdapter until confirmation.
        /// </summary>
        public IAdapterDriver selectedAdapterDriver { get; set; }

        public IAdapterDriver SelectedAdapterDriver
        {
            get
            {
                if (this.selectedAdapterDriver == null)
                {
                    // Picks the first driver that owns a selected adapter; if none does, the field
                    // stays null and the lookup repeats on the next read.
                    this.selectedAdapterDriver = this.AdapterManager.AdapterDrivers.FirstOrDefault(al => al.Adapters.Any(n => n.IsSelected));
                    // Records the initial driver only once, so Cancel can later reactivate it
                    // after the user switches drivers.
                    if (this.CancelledAdapterDriver == null)
                    {
                        this.cancelledAdapterDriver = this.selectedAdapterDriver;
                    }
                }

                return this.selectedAdapterDriver;
            }

            set
            {
                this.selectedAdapterDriver = value;
                this.RaisePropertyChanged(() => this.SelectedAdapterDriver);
            }
        }

        /// <summary>
        /// Gets the local adapter list
        /// </summary>
        public ICollection<IAdapterDriver> LocalAdapterDrivers
        {
            get
            {
                // Keeps drivers with at least one adapter whose configuration source is Client; a
                // new list is built on every read.
                List<IAdapterDriver> driver = this.AdapterManager.AdapterDrivers.Where(al => al.Adapters.Any(a => a.DataSource == Entities.Enumerations.ConfigurationSource.Client)).ToList();
                // Every read of the list also re-notifies both selection properties, so bindings
                // pick up the manager's current selection.
                this.RaisePropertyChanged(() => this.SelectedAdapter);
                this.RaisePropertyChanged(() => this.SelectedAdapterDriver);
                return driver;
            }
        }

        #endregion

        #region Commands

        private DelegateCommand activateAdapterCommand;

        /// <summary>
        /// Gets the activate adapter Command
        /// </summary>
        public ICommand ActivateAdapterCommand
        {
            get
            {
                // Created once on first access. The parameter is cast to a driver, so a parameter
                // that is not a driver reaches ActivateAdapter as null and throws.
                return this.activateAdapterCommand ?? (this.activateAdapterCommand = new DelegateCommand(o => this.ActivateAdapter(o as IAdapterDriver)));
            }
        }

        private DelegateCommand openCommunicationUnitConfigurationViewCommand;

        public ICommand OpenCommunicationUnitConfigurationViewCommand
        {
            get
            {
                // Can execute only for a non-null driver that is marked selected; see
                // CanOpenCommunicationUnitConfigurationView.
                return this.openCommunicationUnitConfigurationViewCommand ?? (this.openCommunicationUnitConfigurationViewCommand = new DelegateCommand(o => this.OpenCommunicationUnitConfigurationView(o as IAdapterDriver), o => this.CanOpenCommunicationUnitConfigurationView(o as IAdapterDriver)));
            }
        }

        private DelegateCommand openSignalStrengthViewCommand;

        public ICommand OpenSignalStrengthViewCommand
        {
            get
            {
                return this.openSignalStrengthViewCommand ?? (this.openSignalStrengthViewCommand = new DelegateCommand(o => this.OpenSignalStrengthView(o as IAdapterDriver), o => this.CanOpenSignalStrengthView(o as IAdapterDriver)));
            }
        }
        private DelegateCommand openStatusViewCommand;

        /// <summary>
        /// Gets the OpenStatus command.
        /// </summary>
        public ICommand OpenStatusViewCommand
        {
            get
            {
                // Enabled only while the manager's active adapter is a connected UWA adapter; see
                // CanOpenStatusView.
                return this.openStatusViewCommand ?? (this.openStatusViewCommand = new DelegateCommand(o => this.OpenStatusView(o as IAdapterDriver), o => this.CanOpenStatusView(o as IAdapterDriver)));
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AdapterConfigurationViewModel"/> class.
        /// </summary>
        public AdapterConfigurationViewModel()
            : this(Domains.Adapter.AdapterManager.Instance)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdapterConfigurationViewModel"/> class.
        /// </summary>
        /// <param name="adapterManager">Instance of the AdapterManager to use throughout the settings views</param>
        public AdapterConfigurationViewModel(IAdapterManager adapterManager)
        {
            if (adapterManager == null)
            {
                throw new ArgumentNullException("adapterManager");
            }

            this.AdapterManager = adapterManager;

            // An empty property name tells WPF bindings that every property may have changed, so
            // any change in the manager refreshes the whole view.
            this.AdapterManager.PropertyChanged += (sender, e) => this.RaisePropertyChanged(string.Empty);
            // The flag is stored on the manager. With the shared singleton, only the first view
            // model created subscribes to connection changes, and later instances do not receive
            // them.
            if (!adapterManager.IsEventSubscribed)
            {
                this.AdapterManager.ConnectedAdapterChanged += this.OnConnectedAdapterChanged;
                adapterManager.IsEventSubscribed = true;
            }
        }

        protected void OnConnectedAdapterChanged(object sender, AdapterStatusType adapterStatus)
        {
            // Makes WPF re-run the CanExecute checks, because CanOpenStatusView depends on the
            // active adapter and its connection state.
            CommandManager.InvalidateRequerySuggested();

            switch (adapterStatus)
            {
                default:
                    break;
                case AdapterStatusType.CheckingFirmware:
                    HasFirmwareUpdateCheckRun = false;
                    break;
                // Clears the flag so that a later upgrade status opens the update window again,
                // and asks the view to close the firmware conditions window.
                case AdapterStatusType.Akron: //// EndOfLifeAdapterFound
                    HasFirmwareUpdateCheckRun = false;
                    CloseFirmwareConditionsWindow();
                    break;
                // Example: CheckingFirmware clears the flag. The first FirmwareUpgradeRequired
                // then raises OpenFirmwareUpdate and sets the flag, and a repeated
                // FirmwareUpgradeRequired does nothing until the flag is cleared again.
                case AdapterStatusType.FirmwareUpgradeRequired:
                    if (!HasFirmwareUpdateCheckRun)
                    {
                        FirmwareUpdateFound();
                    }
                    break;
            }
        }

        #endregion

        #region Public methods

        private void FirmwareUpdateFound()
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceInformation("Attached UWA adapter requires firmware update.");
            this.RaiseOpenFirmwareUpdate();
            HasFirmwareUpdateCheckRun = true;
            Tracer.TraceVerboseLeaving();
        }

        public void CloseFirmwareConditionsWindow()
        {
            Tracer.TraceVerboseEntered();
            this.RaiseCloseFirmwareConditionsWindow();
            Tracer.TraceVerboseLeaving();
        }

        public void OpenCommunicationUnitConfigurationView(IAdapterDriver adapterDriver)
        {
            if (adapterDriver == null)
            {
                throw new ArgumentNullException("adapterDriver");
            }

            // Vocom2 adapters, USB or wireless, are configured through
            // Vocom2AdapterSoftwareConfiguration instead of the communication unit view.
            if (adapterDriver.SelectedAdapter is IUsbVocom2Adapter || adapterDriver.SelectedAdapter is IWirelessVocom2Adapter)
            {
                Vocom2AdapterSoftwareConfiguration vocom2ConfigurationSoftware = new Vocom2AdapterSoftwareConfiguration();
                vocom2ConfigurationSoftware.InvokeVocom2ConfigurationSoftware(adapterDriver, this.AdapterManager);
            }
            else if (adapterDriver.SelectedAdapter is IUsbUwaAdapter || adapterDriver.SelectedAdapter is UsbUwaAdapter)
            {
                var connectedAdapter = this.AdapterManager.GetConnectedAdapter;
                // A USB UWA driver is not opened while the connected driver's first adapter is a
                // USB Vocom2 one; instead the error handler reports it and no view opens.
                if (connectedAdapter != null && connectedAdapter.Adapters.Count > 0 && connectedAdapter.Adapters.FirstOrDefault() is IUsbVocom2Adapter)
                {
                    ((IErrorHandler)ErrorHandler.Instance).HandleException(new AdapterNotConnectedException(), Resources.UwaAdapter.hdrConfigurationWindow, Resources.AdapterConfiguration.msgVocom1WhenVocom2ConnectedUSB);
                }
                else
                {
                    this.RaiseOpenCommunicationUnitConfigurationView(adapterDriver);
                }
            }
            else
            {
                // Any other adapter type, including a null selection, opens the communication unit
                // view.
                this.RaiseOpenCommunicationUnitConfigurationView(adapterDriver);
            }
        }

        public void OpenSignalStrengthView(IAdapterDriver adapter)
        {
            if (adapter == null || !(adapter.SelectedAdapter is IUwaAdapter))
            {
                throw new ArgumentNullException("adapter");
            }
        }

        public void OpenStatusView(IAdapterDriver adapter)
        {
            // Throws ArgumentNullException both for a null driver and for a selection that is not
            // a UWA adapter.
            if (adapter == null || !(adapter.SelectedAdapter is IUwaAdapter))
            {
                throw new ArgumentNullException("adapter");
            }

            this.RaiseOpenStatus(adapter.SelectedAdapter as IUwaAdapter);
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Activates the adapter.
        /// </summary>
        /// <param name="adapterDriver">The adapter driver to be activated.</param>
        public async void ActivateAdapter(IAdapterDriver adapterDriver)
        {
            // Because the method is async void, callers such as the command and Cancel do not wait
            // for it and cannot catch its exceptions; they are raised on the captured
            // synchronization context instead.
            if (adapterDriver == null)
            {
                throw new ArgumentNullException("adapterDriver");
            }
            Tracer.TraceBusinessTask(string.Format("Activating selected adapter - {0}", adapterDriver.Alias));
            // Uses the driver's own selection when it is set, and otherwise the configured or
            // first device returned by GetRecommendedAdapter.
            IAdapter adapter = adapterDriver.SelectedAdapter ?? GetRecommendedAdapter(adapterDriver);
            // Activation and refresh finish before the local selection changes, so SelectedAdapter
            // and AdapterActivated reflect the refreshed manager state.
            await AdapterManager.SetActiveAdapterAsync(adapter);
            await AdapterManager.RefreshAsync();

            SelectedAdapter = adapter;
            // Marking the adapter selected lets a later SelectedAdapterDriver lookup, which
            // searches for a selected adapter, find this driver.
            SelectedAdapter.IsSelected = true;
            this.RaiseAdapterActivated(SelectedAdapter.Name);

            Tracer.TraceBusinessTask("Selected adapter activated");
        }

        private IAdapter GetRecommendedAdapter(IAdapterDriver adapterDriver)
        {
            IAdapter adapter = null;
            AdapterConfigurationsAdapterConfiguration adapterListItemConfiguration = this.AdapterManager.Configuration.GetConfig(adapterDriver.DriverName);
            if (adapterListItemConfiguration != null)
            {
                // Matches by comparing each adapter's SelectedDeviceId, converted to text, with
                // the configured SelectedDeviceID string.
                adapter = adapterDriver.Adapters.FirstOrDefault(n => n.SelectedDeviceId.ToString() == adapterListItemConfiguration.SelectedDeviceID);
            }

            if (adapter == null)
            {
                // A stored configuration with no matching device is an error, not a reason to fall
                // back. For example, if the configuration names device 3 and the driver offers
                // devices 1 and 2, ConfigurationException is thrown.
                if (adapterListItemConfiguration != null)
                {
                    throw new System.Configuration.ConfigurationException("There is no valid configuration for driver " + adapterDriver.DriverName);
                }

                // With no stored configuration, the driver's first device is used; an empty device
                // list throws FieldAccessException.
                adapter = adapterDriver.Adapters.FirstOrDefault();
                if (adapter == null)
                {
                    throw new FieldAccessException("Driver " + adapterDriver.DriverName + " has no devices");
                }
            }

            return adapter;
        }

        public void Cancel()
        {
            // Reactivates the driver recorded on the first SelectedAdapterDriver read, but only if
            // the current choice is a different instance.
            if (this.cancelledAdapterDriver != null && this.selectedAdapterDriver != this.cancelledAdapterDriver)
            {
                this.ActivateAdapter(this.cancelledAdapterDriver);
            }

        }

        private bool CanOpenCommunicationUnitConfigurationView(IAdapterDriver adapterDriver)
        {
            // True only when the driver is non-null and marked selected.
            return adapterDriver != null && adapterDriver.IsSelected ? true : false;
        }

        private bool CanOpenStatusView(IAdapterDriver adapter)
        {
            if (adapter == null)
            {
                return false;
            }

            // The driver's selection and the manager's active adapter must both be UWA adapters.
            // The Vocom2 and connection checks apply to the active adapter, not to the driver's
            // selection.
            IUwaAdapter selectedAdapter = adapter.SelectedAdapter as IUwaAdapter;
            IUwaAdapter activeAdapter = this.AdapterManager.ActiveAdapter as IUwaAdapter;
            bool isVocomAdapter = IsVocom2Adapter(this.AdapterManager.ActiveAdapter);
            return selectedAdapter != null && activeAdapter != null && !isVocomAdapter && activeAdapter.IsConnected;
        }

        private static bool IsVocom2Adapter(IAdapter adapter)
        {
            return adapter is IWirelessVocom2Adapter || adapter is IUsbVocom2Adapter;
        }

        private bool CanOpenSignalStrengthView(IAdapterDriver adapter)
        {
            return false;
        }

        private void RaiseOpenCommunicationUnitConfigurationView(IAdapterDriver adapterDriver)
        {
            // A new CommunicationUnitConfigurationViewModel is built for the driver on every
            // request and handed to subscribers as the event argument.
            CommunicationUnitConfigurationViewModel contextualHelpViewModel = new CommunicationUnitConfigurationViewModel(adapterDriver);

            if (this.OpenCommunicationUnitConfiguration != null)
            {
                this.OpenCommunicationUnitConfiguration(this, contextualHelpViewModel);
            }
        }

        private void RaiseOpenSignalStrength(IUwaAdapter adapter)
        {
            if (this.OpenSignalStrength != null)
            {
                this.OpenSignalStrength(this, adapter);
            }
        }

        private void RaiseOpenFirmwareUpdate()
        {
            // Each raise helper checks for subscribers first, so raising an event with no listener
            // does nothing.
            if (this.OpenFirmwareUpdate != null)
            {
                this.OpenFirmwareUpdate(this, new EventArgs());
            }
        }

        private void RaiseCloseFirmwareConditionsWindow()
        {
            if (this.CloseFirmwareConditions != null)
            {
                this.CloseFirmwareConditions(this, new EventArgs());
            }
        }

        private void RaiseAdapterActivated(string adapterName)
        {
            if (this.AdapterActivated != null)
            {
                // Passes only the adapter name; listeners get no reference to the adapter itself.
                this.AdapterActivated(this, adapterName);
            }
        }

        private void RaiseOpenStatus(IUwaAdapter adapter)
        {
            if (this.OpenStatus != null)
            {
                this.OpenStatus(this, adapter);
            }
        }
        #endregion
    }
}
