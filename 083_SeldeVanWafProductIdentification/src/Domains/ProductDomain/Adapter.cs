/*
 * Describes a diagnostic adapter by looking up its driver name in the adapter configuration list
 * at construction, then derives the display name, connection modes and driver update data from
 * that entry. The constructor resolves the configuration entry first, and every other member reads
 * it. The selected mode comes from matching the device id against the entry's USB, WLAN and
 * Bluetooth device ids, while the connected mode can be forced by the requested connection mode.
 * The driver version and download properties are empty unless the connected mode is marked fully
 * supported, and drivers in the bundled pair never report an update.
 */
using System;
using System.Linq;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class Adapter
    {
        /// <summary>
        /// Other is the fallback when no configuration entry was found or no configured device id
        /// matches.
        /// </summary>
        public enum CommunicationMode
        {
            Other,
            Usb,
            Wlan,
            Bluetooth,
        }

        /// <summary>
        /// Both names are compared ignoring case, in IsDriverBundledWithTechTool and in ToString,
        /// and an adapter with either driver never reports a driver update.
        /// </summary>
        private const string MovimentoDriverName = "V3PUWA32";
        private const string Vocom2DriverName = "VCOMII32";

        /// <summary>
        /// Holds the entry whose Driver equals the constructor's driver name exactly, since == is
        /// case-sensitive, or null when none matches.
        /// </summary>
        private AdapterConfigurationsAdapterConfiguration AdapterConfiguration { get; set; }

        public string Name { get; private set; }
        public CommunicationMode ConnectedMode { get; private set; }
        public CommunicationMode SelectedMode { get; private set; }
        /// <summary>
        /// Recomputed on every read from ConnectedMode, not SelectedMode.
        /// </summary>
        public bool IsCommunicationModeFullySupported { get { return GetCommunicationModeFullSupport(); } }
        public bool IsDisconnected { get; private set; }
        public bool IsSmartCablePresent { get; set; }
        public MultiChannelSupport MultipleCanChannelSupport { get; private set; }
        /// <summary>
        /// True only when an entry exists, its driver is not bundled, and the current and
        /// recommended versions differ ignoring case. When the mode is not fully supported, both
        /// versions are empty, so for example a Bluetooth connection without full support compares
        /// "" with "" and reports no update.
        /// </summary>
        public bool ExistsDriverUpdate { get { return AdapterConfiguration != null && !IsDriverBundledWithTechTool(AdapterConfiguration.Driver) && !CurrentDriverVersion.Equals(RecommendedDriverVersion, StringComparison.InvariantCultureIgnoreCase) ; } }
        private bool IsDriverBundledWithTechTool(string drivername)
        {
            return String.Equals(drivername, MovimentoDriverName, StringComparison.InvariantCultureIgnoreCase) ||
                   String.Equals(drivername, Vocom2DriverName, StringComparison.InvariantCultureIgnoreCase);
        }
        
        public bool IsFirmwareIncompatible { get; private set; }

        public string CurrentDriverVersion
        {
            // RecommendedDriverVersion and DriverDownloadUrl use the same full-support guard, so
            // all three driver properties are empty together.
            get
            {
                if (!IsCommunicationModeFullySupported)
                {
                    return String.Empty;
                }
                return AdapterConfiguration.CurrentDriverVersion;
            }
        }


        public string RecommendedDriverVersion
        {
            get
            {
                if (!IsCommunicationModeFullySupported)
                {
                    return String.Empty;
                }
                return AdapterConfiguration.RecommendedDriver;
            }
        }

        public string DriverDownloadUrl
        {
            get
            {
                if (!IsCommunicationModeFullySupported)
                {
                    return String.Empty;
                }
                return AdapterConfiguration.DriverDownloadURL;
            }
        }

        /// <summary>
        /// The configuration lookup must run before the mode lookups, because
        /// GetCommunicationModeFromDeviceId returns Other while AdapterConfiguration is still null.
        /// Without an injected reader the shared instance is used.
        /// </summary>
        public Adapter(string name, string driverName, short selectedDeviceId, bool isDisconnected, MultiChannelSupport multipleCanChannelSupport, bool isIncompatibleFirmware = false, ConnectionMode connectionMode = ConnectionMode.Auto, IDeviceConfigurationReader deviceConfigurationReader = null)
        {
            if (deviceConfigurationReader == null)
            {
                deviceConfigurationReader = DeviceConfigurationReader.Instance();
            }
            // With several entries for the same driver, the first one wins.
            AdapterConfiguration = deviceConfigurationReader.ReadAdapterConfigurations().AdapterConfiguration.FirstOrDefault(a => a.Driver == driverName);
            Name = AdapterConfiguration != null ? AdapterConfiguration.DisplayName : name;
            SelectedMode = GetCommunicationModeFromDeviceId(selectedDeviceId);
            // With Auto this equals SelectedMode, while Usb or Wifi force the mode regardless of
            // the device id.
            ConnectedMode = GetCommunicationMode(connectionMode, selectedDeviceId);
            IsDisconnected = isDisconnected;
            IsFirmwareIncompatible = isIncompatibleFirmware;
            MultipleCanChannelSupport = multipleCanChannelSupport;
        }

        /// <summary>
        /// Runs the other constructor first, then only adds the smart cable flag.
        /// </summary>
        public Adapter(string name, string driverName, short selectedDeviceId, bool isDisconnected, bool isSmartCablePresent, MultiChannelSupport multipleCanChannelSupport, bool isIncompatibleFirmware = false, ConnectionMode connectionMode = ConnectionMode.Auto, IDeviceConfigurationReader deviceConfigurationReader = null)
            : this(name, driverName, selectedDeviceId, isDisconnected, multipleCanChannelSupport, isIncompatibleFirmware, connectionMode, deviceConfigurationReader)
        {
            IsSmartCablePresent = isSmartCablePresent;
        }

        /// <summary>
        /// Produces "Name (connection text)", for example the display name followed by the
        /// localized USB text, except for the Vocom2 driver, which shows the name alone. An adapter
        /// whose driver was not found in the configuration is shown with its connection text.
        /// </summary>
        public override string ToString()
        {
            if (!String.Equals(AdapterConfiguration != null ? AdapterConfiguration.Driver : null, Vocom2DriverName, StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format("{0} ({1})", Name, GetCommunicationModeDescription(ConnectedMode));
            }
            return string.Format("{0}", Name);
        }

        /// <summary>
        /// Any ConnectionMode value other than Auto, Usb or Wifi throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private CommunicationMode GetCommunicationMode(ConnectionMode connectionMode, short deviceId)
        {
            switch (connectionMode)
            {
                case ConnectionMode.Auto:
                    return GetCommunicationModeFromDeviceId(deviceId);
                case ConnectionMode.Usb:
                    return CommunicationMode.Usb;
                case ConnectionMode.Wifi:
                    return CommunicationMode.Wlan;
                default:
                    throw new ArgumentOutOfRangeException("connectionMode");
            }
        }

        /// <summary>
        /// Reads the FullSupport flag of the device entry for the connected mode, and Other is
        /// always unsupported.
        /// </summary>
        private bool GetCommunicationModeFullSupport()
        {
            if (AdapterConfiguration == null)
            {
                return false;
            }
            switch (ConnectedMode)
            {
                case CommunicationMode.Usb:
                    return AdapterConfiguration.USBDevice.FullSupport;
                case CommunicationMode.Wlan:
                    return AdapterConfiguration.WLANDevice.FullSupport;
                case CommunicationMode.Bluetooth:
                    return AdapterConfiguration.BTDevice.FullSupport;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The id is turned into a decimal string and checked against the USB, then WLAN, then
        /// Bluetooth Id, and the first match wins. For example, id 3 matches a configured Id of "3"
        /// but not "03".
        /// </summary>
        private CommunicationMode GetCommunicationModeFromDeviceId(int deviceId)
        {
            if (AdapterConfiguration == null)
            {
                return CommunicationMode.Other;
            }
            if (AdapterConfiguration.USBDevice.Id == deviceId.ToString())
            {
                return CommunicationMode.Usb;
            }
            if (AdapterConfiguration.WLANDevice.Id == deviceId.ToString())
            {
                return CommunicationMode.Wlan;
            }
            if (AdapterConfiguration.BTDevice.Id == deviceId.ToString())
            {
                return CommunicationMode.Bluetooth;
            }
            return CommunicationMode.Other;
        }

        /// <summary>
        /// Other and any unlisted value share the "other" connection text.
        /// </summary>
        private string GetCommunicationModeDescription(CommunicationMode mode)
        {
            switch (mode)
            {
                case CommunicationMode.Usb:
                    return UiTexts.strConnectionTypeUsb;
                case CommunicationMode.Wlan:
                    return UiTexts.strConnectionTypeWlan;
                case CommunicationMode.Bluetooth:
                    return UiTexts.strConnectionTypeBluetooth;
                default:
                    return UiTexts.strConnectionTypeOther;
            }
        }
    }
}
