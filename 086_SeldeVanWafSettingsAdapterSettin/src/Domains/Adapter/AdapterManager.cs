/*
 * The adapters of the client, as the product service reports them, grouped per RP1210 driver
 * (AdapterDriver), and the changes made to them. Every change goes to the product service as a
 * system request on the basicHttp IProductService; afterwards the list is read again (Refresh).
 * The adapter the product service uses is the active one (IsSelected). Adapter status reports
 * (firmware check, upgrade required, end-of-life adapter) arrive through the status callback and
 * are passed on as ConnectedAdapterChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.Exceptions;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Settings.AdapterSettings.Proxies;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;
using SmartCableInformation = SeldeVan.Waf.Settings.AdapterSettings.Entities.SmartCableInformation;
using Task = System.Threading.Tasks.Task;
using ConnectionMode = SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations.ConnectionMode;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter
{
    internal class AdapterManager : DomainManager, IAdapterManager, IProductServiceStatusClient
    {
        private static AdapterManager instance;

        private readonly object syncRoot = new object();
        private IList<IAdapterDriver> adapterDrivers;
        private IDeviceConfigurationFacade configuration;
        private IService<IProductServiceStatus> statusService;

        public static AdapterManager Instance
        {
            get { return instance ?? (instance = new AdapterManager()); }
        }

        protected internal AdapterManager()
        {
        }

        public event EventHandler<AdapterStatusType> ConnectedAdapterChanged;

        public bool IsEventSubscribed { get; set; }

        public IDeviceConfigurationFacade Configuration
        {
            get { return configuration ?? (configuration = DeviceConfigurationFacade.Instance); }
            set { configuration = value; }
        }

        public IList<IAdapterDriver> AdapterDrivers
        {
            get
            {
                if (adapterDrivers == null)
                {
                    Refresh();
                }

                return adapterDrivers;
            }
        }

        public IAdapter ActiveAdapter
        {
            get { return AdapterDrivers.SelectMany(d => d.Adapters).FirstOrDefault(a => a.IsSelected); }
        }

        /// <summary>
        /// The adapter the product service is connected to, as a driver with its adapters; null when none.
        /// </summary>
        public IAdapterDriver GetConnectedAdapter
        {
            get
            {
                var selected = GetSelectedAdapter();
                if (selected == null || selected.Adapter == null || !selected.Adapter.IsConnected)
                {
                    return null;
                }

                return ToDrivers(new[] { selected.Adapter }, ConfigurationSource.Adapter, GetSerialNumber(selected.Adapter), null).FirstOrDefault();
            }
        }

        public override void Refresh()
        {
            var response = Execute<GetAdaptersResponse>(new GetAdaptersTask());
            var selected = GetSelectedAdapter();
            var selectedSupport = selected == null ? null : selected.Adapter;
            var drivers = ToDrivers(response.Adapters ?? new List<Rp1210Support>(), ConfigurationSource.Client, GetSerialNumber(selectedSupport), selectedSupport);

            lock (syncRoot)
            {
                adapterDrivers = drivers;
            }

            RaisePropertyChanged(() => AdapterDrivers);
        }

        public Task RefreshAsync()
        {
            return Task.Run(() => Refresh());
        }

        public Task SetActiveAdapterAsync(IAdapter adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            return Task.Run(() =>
            {
                Configuration.CreateSelectedCombinedConfiguration(adapter);
                Configuration.SetSelectedDevice(adapter.SupportInformation.DriverName, adapter.SelectedDeviceId.ToString(System.Globalization.CultureInfo.InvariantCulture));

                var uwaAdapter = adapter as IUwaAdapter;
                Execute<TaskResponse>(new SelectAdapterTask
                {
                    DriverName = adapter.SupportInformation.DriverName,
                    DeviceId = (short)adapter.SelectedDeviceId,
                    SerialNumber = uwaAdapter != null && uwaAdapter.UwaInformation != null
                        ? uwaAdapter.UwaInformation.SerialNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)
                        : null
                });
            });
        }

        public Task UpdateAdapterSettingsAsync(IUwaAdapter adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            return Task.Run(() =>
            {
                var information = adapter.UwaInformation;
                Execute<TaskResponse>(new SetUwaWlanSettingTask
                {
                    Target = adapter.DataSource == ConfigurationSource.Client ? MasterAdapterSelection.PersistantMemory : adapter.DataSource.ToService(),
                    Setting = new UwaWlanSetting
                    {
                        SerialNumber = information.SerialNumber.ToString(System.Globalization.CultureInfo.InvariantCulture),
                        NickName = adapter.Name,
                        CommunicationMode = information.CommunicationType.ToService(),
                        AdHocWlanSetting = information.DirectWirelessSettings == null ? null : information.DirectWirelessSettings.ToService(),
                        InfraWlanSetting = information.AccessPointSettings == null ? null : information.AccessPointSettings.ToService()
                    }
                });
            });
        }

        public Task RemoveAdapterAsync(IUwaAdapter adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            return Task.Run(() => Execute<TaskResponse>(new DeleteUwaWlanSettingTask
            {
                SerialNumber = adapter.UwaInformation.SerialNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)
            }));
        }

        /// <summary>
        /// Puts the factory settings of a UWA into the adapter's information (not yet stored): USB only,
        /// ad-hoc network on the default channel and netmask with the client's default IP number, no
        /// access point.
        /// </summary>
        public void ResetAdapterToDefault(IUwaAdapter adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            var information = adapter.UwaInformation;
            information.CommunicationType = UwaCommunicationType.UsbOnly;
            information.DirectWirelessSettings = new AdHocWlanSettings
            {
                Ssid = adapter.Name,
                Channel = Definitions.DefaultAdHocChannel,
                Netmask = Definitions.DefaultAdHocNetmask,
                IpNumber = ConversionMethods.GetDefaultAdHocClientIpNumber(Client.ClientManager.Instance.ClientId),
                ClientIpNumber = ConversionMethods.GetDefaultAdHocClientIpNumber(Client.ClientManager.Instance.ClientId)
            };
            information.AccessPointSettings = new AccessPointWlanSettings { Certificate = new Certificate(null) };
        }

        /// <summary>
        /// Empties the settings of a UWA so that the user configures it from scratch.
        /// </summary>
        public void ClearAdapterSettings(IUwaAdapter adapter)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            adapter.Name = null;
            adapter.UwaInformation.CommunicationType = UwaCommunicationType.UsbOnly;
            adapter.UwaInformation.DirectWirelessSettings = new AdHocWlanSettings();
            adapter.UwaInformation.AccessPointSettings = new AccessPointWlanSettings { Certificate = new Certificate(null) };
        }

        /// <summary>
        /// No other UWA of the client has the adapter's name.
        /// </summary>
        public bool IsUniqueName(IUwaAdapter adapter)
        {
            return !AdapterDrivers.SelectMany(d => d.Adapters)
                                  .OfType<IUwaAdapter>()
                                  .Any(other => other.UwaInformation != null && adapter.UwaInformation != null
                                                && other.UwaInformation.SerialNumber != adapter.UwaInformation.SerialNumber
                                                && string.Equals(other.Name, adapter.Name, StringComparison.OrdinalIgnoreCase));
        }

        public double GetSignalStrength(IUwaAdapter adapter)
        {
            var response = Execute<GetAdapterSignalStrengthResponse>(new GetAdapterSignalStrengthTask
            {
                SerialNumber = adapter.UwaInformation.SerialNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)
            });
            return response.SignalStrength;
        }

        public void UpdateFirmware()
        {
            Execute<TaskResponse>(new UpgradeAdapterFirmwareTask());
        }

        public FirmwareUpdateProgress GetFirmwareUpdateProgress()
        {
            return Execute<GetAdapterFirmwareUpgradeStatusResponse>(new GetAdapterFirmwareUpgradeStatusTask()).ToDomain();
        }

        public SmartCableInformation GetSmartCableInformation()
        {
            var cable = Execute<GetSmartCableInformationResponse>(new GetSmartCableInformationTask()).CableInformation;
            if (cable == null)
            {
                return new SmartCableInformation { IsSmartCablePresent = false };
            }

            return new SmartCableInformation
            {
                IsSmartCablePresent = true,
                SerialNumber = cable.SerialNumber,
                HardwareRevision = cable.HardwareRevision,
                SoftwareVersion = cable.SoftwareVersion,
                BootVersion = cable.BootVersion,
                ProductionDate = cable.ProductionDate
            };
        }

        public IList<IErrorCode> GetErrorCodes(IUwaAdapter adapter)
        {
            var response = Execute<GetAdapterFaultsResponse>(new GetAdapterFaultsTask
            {
                SerialNumber = adapter.UwaInformation.SerialNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)
            });
            return (response.Faults ?? new List<AdapterFault>()).Select(f => f.ToDomain()).ToList();
        }

        public void EraseErrorCodes(IUwaAdapter adapter)
        {
            Execute<TaskResponse>(new EraseAdapterFaultsTask
            {
                SerialNumber = adapter.UwaInformation.SerialNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)
            });
        }

        /// <summary>
        /// Status callback of the product service: adapter status changes go to ConnectedAdapterChanged.
        /// </summary>
        public void ReportStatus(ReportStatusResponse reportStatusResponse)
        {
            if (reportStatusResponse != null && ConnectedAdapterChanged != null)
            {
                ConnectedAdapterChanged(this, reportStatusResponse.AdapterStatus);
            }
        }

        protected override void AdditionalSetup()
        {
            // The status callback needs a duplex channel (named pipe); where it cannot be opened the
            // adapter list still works, only the firmware notices stay away.
            try
            {
                statusService = ServiceFactory.GetService<IProductServiceStatus>(ServiceBindingType.NetNamedPipe,
                    Properties.Settings.Default.NetNamedPipeBindingConfiguration, new InstanceContext(this));
                if (statusService != null)
                {
                    statusService.Proxy.RegisterStatusCallback(new RegisterStatusCallbackRequest { FilterOnSelectedAdapter = true });
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                statusService = null;
            }
        }

        /// <summary>
        /// The adapter the product service has selected; null when it has none (it answers with an error then).
        /// </summary>
        private GetSelectedAdapterResponse GetSelectedAdapter()
        {
            try
            {
                return Execute<GetSelectedAdapterResponse>(new GetSelectedAdapterTask());
            }
            catch (AdapterConfigurationException ex)
            {
                Tracer.TraceException(ex);
                return null;
            }
        }

        private static string GetSerialNumber(Rp1210Support support)
        {
            if (support == null || support.AdapterInformations == null)
            {
                return null;
            }

            var information = support.AdapterInformations.FirstOrDefault();
            return information == null ? null : information.SerialNumber;
        }

        private IList<IAdapterDriver> ToDrivers(IEnumerable<Rp1210Support> supports, ConfigurationSource source, string connectedSerialNumber, Rp1210Support selected)
        {
            var drivers = new List<IAdapterDriver>();
            foreach (var support in supports)
            {
                foreach (var adapter in support.ToDomain(source, connectedSerialNumber, Configuration))
                {
                    if (selected != null && string.Equals(selected.VendorDll, support.VendorDll, StringComparison.OrdinalIgnoreCase)
                        && selected.Devices != null && selected.Devices.Any(d => d.DeviceId == adapter.SelectedDeviceId))
                    {
                        var uwa = adapter as IUwaAdapter;
                        adapter.IsSelected = uwa == null || uwa.UwaInformation == null || connectedSerialNumber == null
                                             || uwa.UwaInformation.SerialNumber.ToString(System.Globalization.CultureInfo.InvariantCulture) == connectedSerialNumber;
                    }

                    var driver = drivers.FirstOrDefault(d => d.DriverName == adapter.SupportInformation.DriverName);
                    if (driver != null)
                    {
                        driver.AddAdapter(adapter);
                        continue;
                    }

                    var config = Configuration.GetConfig(adapter.SupportInformation.DriverName);
                    drivers.Add(new AdapterDriver(
                        adapter,
                        config != null && !string.IsNullOrEmpty(config.DisplayName) ? config.DisplayName : adapter.VendorName,
                        config != null ? config.SelectedDeviceID : null,
                        adapter.ConnectionMode == ConnectionMode.Wireless ? AdapterSelection.strConnectionTypeWlan : AdapterSelection.strConnectionTypeUsb));
                }
            }

            return drivers;
        }

        /// <summary>
        /// Runs one system task on the product service and returns its response; a request or task
        /// error becomes an AdapterConfigurationException.
        /// </summary>
        private T Execute<T>(SystemTask task) where T : TaskResponse
        {
            task.Id = Guid.NewGuid().ToString();
            var service = ServiceFactory.GetService<IProductService>();
            if (service == null)
            {
                throw new AdapterConfigurationException("The product service is not available.", null);
            }

            try
            {
                var response = service.Proxy.ExecuteSystemRequest(new SystemRequest
                {
                    Id = Guid.NewGuid().ToString(),
                    Priority = RequestPriorityType.Normal,
                    TaskList = new List<ProductService.Services.Task> { task }
                });
                if (response == null)
                {
                    throw new AdapterConfigurationException("The product service gave no response.", null);
                }

                if (response.Error != null)
                {
                    throw new AdapterConfigurationException(string.Format("The product service refused {0}: {1}", task.GetType().Name, response.Error.ErrorCode), null);
                }

                var taskResponse = response.TaskResponseList == null ? null : response.TaskResponseList.FirstOrDefault();
                if (taskResponse == null)
                {
                    throw new AdapterConfigurationException(string.Format("The product service gave no answer to {0}.", task.GetType().Name), null);
                }

                if (taskResponse.Error != null)
                {
                    throw new AdapterConfigurationException(string.Format("{0} failed: {1}", task.GetType().Name, taskResponse.Error.ErrorCode), null);
                }

                var typed = taskResponse as T;
                if (typed == null)
                {
                    throw new AdapterConfigurationException(string.Format("Unexpected answer {0} to {1}.", taskResponse.GetType().Name, task.GetType().Name), null);
                }

                return typed;
            }
            finally
            {
                service.Close();
            }
        }
    }
}
