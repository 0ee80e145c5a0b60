namespace SeldeVan.Waf.Settings.AdapterSettings.Domains
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Runtime.Remoting.Metadata.W3cXsd2001;

    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Client;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Rp1210Adapters;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
    using SeldeVan.Waf.Settings.AdapterSettings.Resources;
    using ConnectionMode = SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations.ConnectionMode;
    using UpdateFirmwareStatus = SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations.UpdateFirmwareStatus;

    #endregion

    /// <summary>
    /// Conversion methods.
    /// </summary>
    internal static class ConversionMethods
    {
        #region Constants

        /// <summary>
        /// Simulator vendor Display Name.
        /// </summary>
        private const string SimulatorVendorName = "Simulator";

        #endregion

        #region Fields

        /// <summary>
        /// Default IP number.
        /// </summary>
        private static readonly IPAddress DefaultIpNumber = IPAddress.Parse("0.0.0.0");

        #endregion

        #region Static Methods

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="dataSource"></param>
        /// <param name="connectedSerialNumber"></param>
        /// <param name="deviceConfigurationFacade"></param>
        /// <returns></returns>
        public static IList<IAdapter> ToDomain(this Rp1210Support source, ConfigurationSource dataSource, string connectedSerialNumber, IDeviceConfigurationFacade deviceConfigurationFacade)
        {
            var adapterCollection = new List<IAdapter>();
            var isMovimento = source.VendorName.Equals("Movimento", StringComparison.InvariantCultureIgnoreCase);
            var isActia = source.VendorName.Equals("ACTIA I+ME GmbH", StringComparison.InvariantCultureIgnoreCase);
            // This comparison is exact and case-sensitive, unlike the two Equals checks above, so
            // only the literal constant value filters out the simulator.
            if (source.VendorName == SimulatorVendorName)
            {
                return adapterCollection;
            }

            if (isMovimento | isActia)
            {
                // By C# precedence this reads as (isActia || (Adapter source && any device)) || no
                // connected serial. The USB adapter is therefore considered for the second vendor
                // always, and for the first vendor only when the configuration comes from the
                // adapter with devices present, or when no adapter serial is connected.
                if ((isActia || dataSource == ConfigurationSource.Adapter && source.Devices.Any()) || string.IsNullOrEmpty(connectedSerialNumber))
                {
                    // Each vendor exposes its USB device under a different fixed device id, 3 for
                    // the second vendor and 16 for the first. If no device carries that id, no USB
                    // adapter is added.
                    var usbDeviceId = isActia ? (short)3 : (short)16;
                    if (source.Devices.Any(d => d.DeviceId.Equals(usbDeviceId)))
                    {
                        var usbAdapter = ToDomainUsbAdapter(source.Devices.First(d => d.DeviceId.Equals(usbDeviceId)), source, connectedSerialNumber, deviceConfigurationFacade);
                        adapterCollection.Add(usbAdapter);
                    }
                }

                // Wireless adapters are appended after the optional USB adapter, so when both
                // exist the USB one sits first in the list.
                adapterCollection.AddRange(ToDomainWirelessAdapter(source, dataSource, connectedSerialNumber, deviceConfigurationFacade));
            }
            else
            {
                adapterCollection.AddRange(ToDomainRP1210Adapters(source, deviceConfigurationFacade));
            }

            return adapterCollection;
        }

        /// <summary>
        /// Builds one Rp1210Adapter per entry in source.Devices, so an empty device list gives an
        /// empty result.
        /// </summary>
        private static List<IAdapter> ToDomainRP1210Adapters(this Rp1210Support source, IDeviceConfigurationFacade deviceConfigurationFacade)
        {
            var adapterCollection = new List<IAdapter>();
            foreach (var device in source.Devices)
            {
                // Every device gets the same adapter information, namely the first entry or null,
                // so all adapters of one vendor report the same hardware and software versions.
                var adapterInformation = source.AdapterInformations == null ? null : source.AdapterInformations.FirstOrDefault();
                var supportInformation = ToDomainSupportInformation(adapterInformation, source.VendorDll, device, deviceConfigurationFacade);

                IAdapter adapter = new Rp1210Adapter(source.VendorName, device.Description, device.PortNumber, device.DeviceId, supportInformation, device.DeviceName);
                adapterCollection.Add(adapter);
            }

            return adapterCollection;
        }

        /// <summary>
        /// Creates one WirelessUwaAdapter per WLAN setting. It returns an empty list when there is
        /// no adapter information or no device with id 32.
        /// </summary>
        private static List<IAdapter> ToDomainWirelessAdapter(this Rp1210Support source, ConfigurationSource dataSource, string connectedAdapterSerialNumber, IDeviceConfigurationFacade deviceConfigurationFacade)
        {
            // Zero means no connected adapter. Only a null serial is treated that way, and any
            // other value must parse as a decimal uint or uint.Parse throws.
            uint serialNo = 0;
            if (connectedAdapterSerialNumber != null)
            {
                serialNo = uint.Parse(connectedAdapterSerialNumber);
            }
            var adapterCollection = new List<IAdapter>();
            var vendorDisplayName = Definitions.ToVendorDisplayName(source.VendorName);
            if (source.AdapterInformations == null)
            {
                return adapterCollection;
            }

            // All wireless adapters share this single device. Its id and protocols feed every
            // adapter's support information.
            var uwaDevice = source.Devices.FirstOrDefault(d => d.DeviceId == 32);
            if (uwaDevice == null)
            {
                return adapterCollection;
            }

            foreach (var wlanSetting in source.Settings)
            {
                // Every setting is cast to UwaWlanSetting, so a setting of another type raises
                // InvalidCastException.
                var infoSetting = (UwaWlanSetting)wlanSetting;
                // First throws when no adapter information carries the setting's serial number.
                // The as cast gives null when the match is not UwaInformation, and that setting is
                // then skipped.
                var adapterInformation = source.AdapterInformations.First(i => i.SerialNumber.Equals(infoSetting.SerialNumber)) as UwaInformation;
                if (adapterInformation != null)
                {
                    var supportInformation = ToDomainSupportInformation(adapterInformation, source.VendorDll, uwaDevice, deviceConfigurationFacade);
                    var uwaInformation = ToDomainUwaInformation(adapterInformation, infoSetting);
                    var connectionMode = source.ConnectionMode.ConvertEnumvalue<ConnectionMode>();
                    // A wireless adapter counts as connected only when a serial was supplied and
                    // it equals the parsed serial. For example, "1234" connects the adapter whose
                    // information parses to 1234.
                    var isConnected = (serialNo != 0 && uwaInformation.SerialNumber == serialNo);
                    adapterCollection.Add(new WirelessUwaAdapter(uwaInformation, vendorDisplayName, AdapterConfiguration.strAdapterUwa, uwaDevice.DeviceId, supportInformation, dataSource, isConnected, connectionMode, infoSetting.NickName));
                }
            }

            return adapterCollection;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="source">The source.</param>
        /// <param name="connectedSerialNumber"></param>
        /// <param name="deviceConfigurationFacade"></param>
        /// <returns></returns>
        public static IUsbUwaAdapter ToDomainUsbAdapter(this DeviceInformation device, Rp1210Support source, string connectedSerialNumber, IDeviceConfigurationFacade deviceConfigurationFacade)
        {
            AdapterInformation adapterInformation = null;
            IUwaAdapterInformation uwaInformation = null;
            if (source.AdapterInformations != null)
            {
                adapterInformation = source.AdapterInformations.FirstOrDefault(i => i.SerialNumber.Equals(connectedSerialNumber));
                var uwaInformationService = adapterInformation as UwaInformation;
                if (uwaInformationService != null)
                {
                    uwaInformation = ToDomainUwaInformation(uwaInformationService);
                }
            }

            var supportInformation = ToDomainSupportInformation(adapterInformation, source.VendorDll, device, deviceConfigurationFacade);
            var connectionMode = source.ConnectionMode.ConvertEnumvalue<ConnectionMode>();
            var vendorDisplayName = Definitions.ToVendorDisplayName(source.VendorName);
            var isMovimento = source.VendorName.Equals("Movimento", StringComparison.InvariantCultureIgnoreCase);
            // The first vendor name gets a UsbUwaAdapter carrying the UWA information. Every other
            // vendor reaching this method gets a UsbVocom2Adapter with null for that argument and
            // device.Description as its name.
            var adapter = isMovimento ? new UsbUwaAdapter(vendorDisplayName, AdapterConfiguration.strAdapterUwa, device.DeviceId, supportInformation, uwaInformation, source.IsConnected, connectionMode, device.DeviceName) : new UsbVocom2Adapter(vendorDisplayName, device.Description, device.DeviceId, supportInformation, null, source.IsConnected, connectionMode, device.DeviceName);
            return adapter;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="driverDll"></param>
        /// <param name="deviceInformation"></param>
        /// <param name="deviceConfigurationFacade"></param>
        /// <returns></returns>
        public static ISupportInformation ToDomainSupportInformation(this AdapterInformation source, string driverDll, DeviceInformation deviceInformation, IDeviceConfigurationFacade deviceConfigurationFacade)
        {
            Version hardwareVersion = null;
            Version softwareVersion = null;
            if (source != null)
            {
                hardwareVersion = source.HardwareVersion;
                softwareVersion = source.SoftwareVersion;
            }

            var rp1210DriverVersion = deviceConfigurationFacade.GetAdapterDriverVersion(driverDll);
            return new SupportInformation(Path.GetFileNameWithoutExtension(driverDll), rp1210DriverVersion, hardwareVersion, softwareVersion, deviceInformation.Protocols.Select(p => p.ToDomain()));
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public static IUwaAdapterInformation ToDomainUwaInformation(this UwaInformation source, UwaWlanSetting setting)
        {
            // uint.Parse and PhysicalAddress.Parse throw FormatException on malformed serial, MAC
            // or memory strings, so a bad entry stops the whole conversion.
            var infoAndSetting = new UwaAdapterInformation(uint.Parse(source.SerialNumber), PhysicalAddress.Parse(source.MacAddress), uint.Parse(source.SdMemorySpace))
            {
                CommunicationType = setting.CommunicationMode.ToDomain(),
                AccessPointSettings = setting.InfraWlanSetting.ToDomain(),
                DirectWirelessSettings = setting.AdHocWlanSetting.ToDomain()
            };
            return infoAndSetting;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static IUwaAdapterInformation ToDomainUwaInformation(this UwaInformation source)
        {
            var uwaInformation = new UwaAdapterInformation(uint.Parse(source.SerialNumber), PhysicalAddress.Parse(source.MacAddress), uint.Parse(source.SdMemorySpace));
            return uwaInformation;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static IAdHocWlanSettings ToDomain(this AdHocWlanSetting source)
        {
            var settings = new AdHocWlanSettings
            {
                Ssid = source.Ssid,
                Channel = source.Channel,
                IpNumber = source.IpNumber ?? DefaultIpNumber,
                Netmask = source.NetMask ?? DefaultIpNumber,
                ClientIpNumber = source.HostIpNumber ?? GetDefaultAdHocClientIpNumber(ClientManager.Instance.ClientId)
            };

            return settings;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static IAccessPointWlanSettings ToDomain(this InfraWlanSetting source)
        {
            var settings = new AccessPointWlanSettings();

            // A null infrastructure setting yields a settings object with only its own defaults
            // rather than null.
            if (source == null)
            {
                return settings;
            }

            settings.IpNumber = source.IpNumber ?? DefaultIpNumber;
            settings.Netmask = source.NetMask ?? DefaultIpNumber;
            settings.Gateway = source.Gateway ?? DefaultIpNumber;
            settings.Ssid = source.Ssid;
            settings.SecurityMode = ToDomain(source.AuthMode);
            // The stored key bytes become hex text through BytesToHex, which trims a 14-character
            // result to 13 characters.
            settings.WepKey = BytesToHex(source.WepKey);
            settings.PreSharedKey = source.PreSharedKey;
            settings.Username = source.AuthUser;
            settings.Password = source.AuthPass;
            settings.Certificate = new Certificate(source.Certificate);
            return settings;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static UwaFirmwareFile ToDomain(this FirmwareFile source)
        {
            var file = new UwaFirmwareFile(source.Version, source.FilePath);
            return file;
        }

        /// <summary>
        /// Converts service errorcode to domain IErrorCode.
        /// </summary>
        /// <param name="source">Error code from service.</param>
        /// <returns>Converted IErrorCode.</returns>
        public static IErrorCode ToDomain(this AdapterFault source)
        {
            var errorCode = new ErrorCode(source.FaultCodeId, source.State.ToDomain(), source.Description);
            return errorCode;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static FirmwareUpdateProgress ToDomain(this GetAdapterFirmwareUpgradeStatusResponse source)
        {
            // The second argument is the inverse of DownloadInProgress, so it is true once the
            // download has stopped.
            var updateProgress = new FirmwareUpdateProgress(source.Progress, !source.DownloadInProgress, source.Status.ToDomain());
            return updateProgress;
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static AdapterProtocol ToDomain(this Protocol source)
        {
            switch (source)
            {
                case Protocol.Iso14230:
                    return AdapterProtocol.Iso14230;
                case Protocol.Iso15765:
                    return AdapterProtocol.Iso15765;
                case Protocol.Iso9141:
                    return AdapterProtocol.Iso9141;
                case Protocol.SaeJ1587:
                    return AdapterProtocol.SaeJ1587;
                case Protocol.SaeJ1939:
                    return AdapterProtocol.SaeJ1939;
                default:
                    return AdapterProtocol.Unknown;
            }
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static UwaCommunicationType ToDomain(this WlanMode source)
        {
            switch (source)
            {
                case WlanMode.UsbOnly:
                    return UwaCommunicationType.UsbOnly;
                case WlanMode.UsbAndAccessPoint:
                    return UwaCommunicationType.UsbAndAccessPoint;
                case WlanMode.UsbAndAccessPointReserved:
                case WlanMode.UsbAndDirectly:
                    return UwaCommunicationType.UsbAndDirectly;
                default:
                    return UwaCommunicationType.Unknown;
            }
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static AccessPointSecurityMode ToDomain(this WlanSecurityLevel source)
        {
            switch (source)
            {
                case WlanSecurityLevel.Wep:
                    return AccessPointSecurityMode.Wep;
                case WlanSecurityLevel.Wpa:
                    return AccessPointSecurityMode.Wpa;
                case WlanSecurityLevel.Radius:
                    return AccessPointSecurityMode.Radius;
                default:
                    return AccessPointSecurityMode.Unknown;
            }
        }

        /// <summary>
        /// To the domain.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static ErrorCodeStatus ToDomain(this AdapterFaultState source)
        {
            switch (source)
            {
                case AdapterFaultState.Active:
                    return ErrorCodeStatus.Active;
                case AdapterFaultState.Inactive:
                    return ErrorCodeStatus.Inactive;
                case AdapterFaultState.Pending:
                    return ErrorCodeStatus.Pending;
                default:
                    return ErrorCodeStatus.Unknown;
            }
        }

        /// <summary>
        /// Update status to domain.
        /// </summary>
        /// <param name="source">Original status.</param>
        /// <returns>Converted status.</returns>
        public static UpdateFirmwareStatus ToDomain(this UpgradeFirmwareStatus source)
        {
            switch (source)
            {
                case UpgradeFirmwareStatus.Error:
                    return UpdateFirmwareStatus.Error;
                case UpgradeFirmwareStatus.FlashMemoryPrepared:
                    return UpdateFirmwareStatus.PrepareFlashMemory;
                case UpgradeFirmwareStatus.PreparationSucceed:
                    return UpdateFirmwareStatus.SoftwareUpdated;
                case UpgradeFirmwareStatus.SoftwareTransferring:
                    return UpdateFirmwareStatus.TransferSoftware;
                case UpgradeFirmwareStatus.Succeed:
                    return UpdateFirmwareStatus.UnitUpdated;
                case UpgradeFirmwareStatus.UpgradingInProgress:
                    return UpdateFirmwareStatus.WriteFlashMemory;
                default:
                    return UpdateFirmwareStatus.Unknown;
            }
        }

        /// <summary>
        /// To the service.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static AdHocWlanSetting ToService(this IAdHocWlanSettings source)
        {
            var setting = new AdHocWlanSetting
            {
                IpNumber = source.IpNumber,
                NetMask = source.Netmask,
                Ssid = source.Ssid,
                Channel = Convert.ToByte(source.Channel),
                HostIpNumber = source.ClientIpNumber
            };
            return setting;
        }

        /// <summary>
        /// To the service.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static InfraWlanSetting ToService(this IAccessPointWlanSettings source)
        {
            var setting = new InfraWlanSetting
            {
                IpNumber = source.IpNumber,
                NetMask = source.Netmask,
                Ssid = source.Ssid,
                Gateway = source.Gateway,
                AuthMode = source.SecurityMode.ToService(),
                WepKey = HexToBytes(source.WepKey),
                PreSharedKey = source.PreSharedKey,
                AuthUser = source.Username,
                AuthPass = source.Password,
                Certificate = source.Certificate.Convert()
            };
            return setting;
        }

        /// <summary>
        /// To the service.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static MasterAdapterSelection ToService(this ConfigurationSource source)
        {
            switch (source)
            {
                case ConfigurationSource.PersistantMemory:
                    return MasterAdapterSelection.PersistantMemory;
                case ConfigurationSource.Adapter:
                    return MasterAdapterSelection.Adapter;
                default:
                    throw new ArgumentException(string.Format("Unknown value {0}", source), "source");
            }
        }

        /// <summary>
        /// To the service.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static WlanMode ToService(this UwaCommunicationType source)
        {
            switch (source)
            {
                case UwaCommunicationType.UsbAndDirectly:
                    return WlanMode.UsbAndDirectly;
                case UwaCommunicationType.UsbAndAccessPoint:
                    return WlanMode.UsbAndAccessPoint;
                default:
                    return WlanMode.UsbOnly;
            }
        }

        /// <summary>
        /// To the service.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public static WlanSecurityLevel ToService(this AccessPointSecurityMode source)
        {
            switch (source)
            {
                case AccessPointSecurityMode.Wep:
                    return WlanSecurityLevel.Wep;
                case AccessPointSecurityMode.Wpa:
                    return WlanSecurityLevel.Wpa;
                case AccessPointSecurityMode.Radius:
                    return WlanSecurityLevel.Radius;
                default:
                    return WlanSecurityLevel.No;
            }
        }

        /// <summary>
        /// Hex to bytes.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static byte[] HexToBytes(string value)
        {
            // SoapHexBinary.Parse needs an even number of hex digits, so odd input gets a leading
            // zero. For example, "ABC" becomes "0ABC", which parses to the bytes 0x0A and 0xBC.
            if (value.Length % 2 == 1)
            {
                value = "0" + value;
            }

            var soap = SoapHexBinary.Parse(value);
            return soap.Value;
        }

        /// <summary>
        /// Bytes to hex.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static string BytesToHex(byte[] value)
        {
            var soap = new SoapHexBinary(value);
            var txt = soap.ToString();
            const int BaseUwaKeyLength = 14;
            if (txt.Length != BaseUwaKeyLength)
            {
                return txt;
            }

            return txt.Substring(1);
        }

        /// <summary>
        /// Gets the default ad hoc client ip number.
        /// </summary>
        /// <param name="clientId">The client identifier.</param>
        /// <returns>The default ad hoc client ip number.</returns>
        public static IPAddress GetDefaultAdHocClientIpNumber(string clientId)
        {
            Tracer.TraceVerboseEntered();

            const int First = 10;
            // Substring throws ArgumentOutOfRangeException for ids shorter than six characters,
            // and int.Parse throws FormatException for non-numeric pairs.
            var second = int.Parse(clientId.Substring(0, 2)) + 2;
            var third = int.Parse(clientId.Substring(2, 2)) + 2;
            var fourth = int.Parse(clientId.Substring(4, 2)) + 2;

            // The address is built as dotted text and parsed back, so the result is an IPv4
            // IPAddress.
            var adHocClientIpNumber = IPAddress.Parse(string.Format("{0}.{1}.{2}.{3}", First, second, third, fourth));
            Tracer.TraceVerboseLeaving(adHocClientIpNumber);
            return adHocClientIpNumber;
        }
        #endregion
    }
}
