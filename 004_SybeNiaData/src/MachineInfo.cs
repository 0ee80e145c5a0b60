/*
 * Collects identifiers of the local machine from WMI and the registry and caches each one in a
 * static field on first read. A getter repeats its lookup while the cached value is null or empty,
 * so an empty result is fetched again on every access. The cache is shared by all instances. WMI
 * failures are caught and replaced by a fixed placeholder string, so those getters always return
 * text. SybeNiaSecurity derives its Rijndael key from ClientId, BiosSerialNumber and
 * VolumeSerial.
 */
using System.Management;
using SybeNia.Common.Entities.Interfaces;
using Microsoft.Win32;

namespace SybeNia.Data
{
    /// <summary>
    /// Class used to collect machine info.
    /// </summary>
    public class MachineInfo : IMachineInfo
    {
        /// <summary>
        /// These are static, so once filled they keep their values for the life of the process,
        /// whichever instance reads them.
        /// </summary>
        private static string _volumeSerial;
        private static string _macAddress;
        private static string _biosSerialNumber;
        private static string _clientId;

        /// <summary>
        /// Gets the volume serial.
        /// </summary>
        /// <value>The volume serial.</value>
        public string VolumeSerial
        {
            get
            {
                if(string.IsNullOrEmpty(_volumeSerial))
                {
                    _volumeSerial = GetVolumeSerial();
                }
                return _volumeSerial;
            }
        }

        /// <summary>
        /// Gets the MAC address.
        /// </summary>
        /// <value>The MAC address.</value>
        public string MACAddress
        {
            get
            {
                if(string.IsNullOrEmpty(_macAddress))
                {
                    _macAddress = GetMACAddress();
                }
                return _macAddress;
            }
        }

        /// <summary>
        /// Gets the BIOS serial number.
        /// </summary>
        /// <value>The BIOS serial number.</value>
        public string BiosSerialNumber
        {
            get
            {
                if(string.IsNullOrEmpty(_biosSerialNumber))
                {
                    _biosSerialNumber = GetBiosSerialNumber();
                }
                return _biosSerialNumber;
            }
        }

        public string ClientId
        {
            get
            {
                if(string.IsNullOrEmpty(_clientId))
                {
                    _clientId = GetClientId();
                }
                return _clientId;
            }
        }

        #region Private methods

        private static string GetVolumeSerial()
        {
            try
            {
                // Only the C: logical disk is queried. Any exception, including a missing drive,
                // produces the placeholder.
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"C:\"");
                disk.Get();

                // A null property makes ToString throw, which the catch also turns into the
                // placeholder.
                return disk["VolumeSerialNumber"].ToString();
            }
            catch
            {
                return "Missing";
            }
        }

        private static string GetMACAddress()
        {
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                string MACAddress = string.Empty;
                // The MAC of the first IP-enabled adapter in enumeration order is taken; later
                // adapters are only disposed. The result stays empty when no adapter is
                // IP-enabled.
                foreach(ManagementObject mo in moc)
                {
                    if(MACAddress == string.Empty)
                    {
                        if((bool) mo["IPEnabled"] == true)
                        {
                            MACAddress = mo["MacAddress"].ToString();
                        }
                    }
                    mo.Dispose();
                }

                // Removing the colons leaves the six hex pairs run together.
                MACAddress = MACAddress.Replace(":", "");
                return MACAddress;
            }
            catch
            {
                return "Missing";
            }
        }

        private static string GetBiosSerialNumber()
        {
            try
            {
                // If no BIOS instance exists or its SerialNumber is null, ToString throws and the
                // placeholder is returned.
                return GetWmiValue("Win32_BIOS", "SerialNumber").ToString();
            }
            catch
            {
                return "Missing";
            }
        }

        /// <summary>
        /// Returns the named property of the first instance returned, or null when the query
        /// returns none.
        /// </summary>
        private static object GetWmiValue(string wmiObject, string wmiValue)
        {
            string Query = "select * from " + wmiObject;
            using(ManagementObjectSearcher mos = new ManagementObjectSearcher(Query))
            using(ManagementObjectCollection moc = mos.Get())
            {
                object result = null;
                foreach(ManagementObject mo in moc)
                {
                    if(result == null)
                    {
                        result = mo[wmiValue];
                    }
                    mo.Dispose();
                }
                return result;
            }
        }

        private static string GetClientId()
        {
            // There is no try/catch here, so an exception from opening the registry key reaches
            // the caller of ClientId.
            using(RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\TORRONIX\SafeClient"))
            {
                if(key != null)
                {
                    object rawValue = key.GetValue("SAFE_CLIENT_ID");
                    string value = rawValue != null ? rawValue.ToString() : "";
                    // Whitespace-only values count as absent, but a value with surrounding spaces is
                    // returned without trimming.
                    if(value.Trim() != "")
                    {
                        return value;
                    }
                }
            }

            return "";
        }

        #endregion
    }
}
