namespace SeldeVan.Waf.Utility.Shared.Helpers
{
    using System;
    using Microsoft.Win32;

    /// <summary>
    /// The registry helper.
    /// </summary>
    public class RegistryHelper
    {
        /// <summary>
        /// The full registry key name for the client id.
        /// </summary>
        private const string ClientIdKeyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\TORRONIX\SafeClient";

        /// <summary>
        /// The name of the client id regisry entry (value).
        /// </summary>
        private const string ClientIdValueName = "SAFE_CLIENT_ID";

        /// <summary>
        /// Prevents instances of this class from being created.
        /// </summary>
        private RegistryHelper()
        {
        }

        /// <summary>
        /// Determines whether a key exists.
        /// </summary>
        /// <param name="keyName">
        /// The name of the key.
        /// </param>
        /// <returns>
        /// True if key exists false if not.
        /// </returns>
        public static bool HasKey(string keyName)
        {
            using (var registryKey = OpenKey(keyName))
            {
                return registryKey != null;
            }
        }

        /// <summary>
        /// Opens a registry key (read-only).
        /// </summary>
        /// <param name="keyName">
        /// The name of the RegistryKey to open.
        /// </param>
        /// <returns>
        /// The key that has been opened.
        /// </returns>
        public static RegistryKey OpenKey(string keyName)
        {
            return OpenKey(keyName, false);
        }

        /// <summary>
        /// Opens a registry key with option to make it writeable.
        /// </summary>
        /// <param name="keyName">
        /// The name of the RegistryKey to open.
        /// </param>
        /// <param name="writable">
        /// Whether the registry key is writeable or not.
        /// </param>
        /// <param name="isRegistry64">
        /// Defines if the operating system is x64 or x86
        /// </param>
        /// <returns>
        /// The key that has been opened or null if either the parent key could not be found or if the sub key could not be found.
        /// </returns>
        public static RegistryKey OpenKey(string keyName, bool writable, bool isRegistry64 = false)
        {
            RegistryKey registryKey = null;
            var baseKeyName = GetBaseKeyName(keyName);
            var subKeyName = GetSubKeyName(keyName);

            if (!string.IsNullOrEmpty(subKeyName))
            {
                using (RegistryKey parentRegistryKey = OpenBaseKey(baseKeyName, isRegistry64))
                {
                    if (parentRegistryKey == Registry.LocalMachine)
                    {
                        // Check if we're trying to catch a key under HKLM
                        RegistryKey currentUserRegistryKey = Registry.CurrentUser;
                        using (currentUserRegistryKey)
                        {
                            // First catch hold of the key under HKCU
                            if (currentUserRegistryKey.OpenSubKey(subKeyName) != null)
                            {
                                // If the key exists in HKCU, don't bother copying anything
                                return currentUserRegistryKey.OpenSubKey(subKeyName, writable);
                            }

                            // The HKCU key doesn't exists.
                            // Under Vista, it can be that there already exists a key
                            // with the same name in the VirtualStore
                            // However, CATVtool just cant access this
                            if (writable)
                            {
                                // The key doesn't exist in HKCU. Copy it from HKLM
                                CopyKey(parentRegistryKey, currentUserRegistryKey, subKeyName);
                                return currentUserRegistryKey.OpenSubKey(subKeyName, writable);
                            }
                        }
                    }

                    registryKey = parentRegistryKey.OpenSubKey(subKeyName, writable);

                    return registryKey;
                }
            }

            return registryKey;
        }

        /// <summary>
        /// Opens an existing IRegistryKey or creates a new one
        /// and then opens it for writing.
        /// </summary>
        /// <param name="keyName">
        /// The name/path in Registry creates (or opens existing) a subkey under the specified subKey.
        /// </param>
        /// <returns>
        /// A new (or opened) RegistryKey object, usually null if failed.
        /// </returns>
        public static RegistryKey CreateKey(string keyName)
        {
            RegistryKey registryKey = null;
            var baseKeyName = GetBaseKeyName(keyName);
            var subKeyName = GetSubKeyName(keyName);

            if (subKeyName != null && subKeyName.Length > 0)
            {
                using (RegistryKey parentRegistryKey = OpenBaseKey(baseKeyName))
                {
                    registryKey = parentRegistryKey.CreateSubKey(subKeyName);
                }
            }

            return registryKey;
        }

        /// <summary>
        /// Gets the name of the base key from a key - e.g. in key "HKEY_LOCAL_MACHINE\Software\Torronix", it will return "HKEY_LOCAL_MACHINE".
        /// </summary>
        /// <param name="keyName">
        /// The full key name.
        /// </param>
        /// <returns>
        /// The base key name.
        /// </returns>
        private static string GetBaseKeyName(string keyName)
        {
            string ret = null;
            try
            {
                var regex = new System.Text.RegularExpressions.Regex(@"[^\\]*");
                var match = regex.Match(keyName);
                var value = match.Value;
                ret = value;
            }
            catch
            {
                throw new ArgumentException(string.Format("Can't get base key from key {0}", keyName));
            }

            return ret;
        }

        /// <summary>
        /// Gets the technical tool version.
        /// </summary>
        /// <returns>The version</returns>
        public static string GetTechToolVersion()
        {
            try
            {
                using (var rkVer = OpenKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\Torronix Information Technology\TechToolKey"))
                {
                    return rkVer.GetValue("TechToolVersion").ToString();
                }
            }
            catch {
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the client id.
        /// </summary>
        /// <returns>see above</returns>
        public static string GetClientId()
        {
            try
            {
                using (var registry = OpenKey(ClientIdKeyPath))
                {
                    return registry.GetValue(ClientIdValueName).ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the client id.
        /// </summary>
        /// <param name="clientId">The client id.</param>
        public static void SetClientId(string clientId)
        {
            try
            {
                using (var registry = OpenKey(ClientIdKeyPath, true))
                {
                    registry.SetValue(ClientIdValueName, clientId);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gets the sub key from a key - e.g. in key "HKEY_LOCAL_MACHINE\Software\Torronix", it will return "Software\Torronix".
        /// </summary>
        /// <param name="keyName">
        /// The full key name.
        /// </param>
        /// <returns>
        /// The sub key path.
        /// </returns>
        private static string GetSubKeyName(string keyName)
        {
            try
            {
                var regex = new System.Text.RegularExpressions.Regex(@"(?<=\\).*");
                var match = regex.Match(keyName);
                return match.Value;
            }
            catch
            {
                throw new ArgumentException(string.Format("Can't get sub key from key {0}", keyName));
            }
        }

        /// <summary>
        /// Gets the parent key name from a key - e.g. in key "HKEY_LOCAL_MACHINE\Software\Torronix", it will return "HKEY_LOCAL_MACHINE\Software".
        /// </summary>
        /// <param name="keyName">
        /// The full key name.
        /// </param>
        /// <returns>
        /// The parent key path.
        /// </returns>
        private static string GetParentKeyName(string keyName)
        {
            try
            {
                var regex = new System.Text.RegularExpressions.Regex(@".*(?=\\.*$)");
                var match = regex.Match(keyName);
                return match.Value;
            }
            catch
            {
                throw new ArgumentException(string.Format("Can't get parent key from key {0}", keyName));
            }
        }

        /// <summary>
        /// Opens a base key - e.g. "HKEY_LOCAL_MACHINE" will return Registry.BaseKeyName.
        /// </summary>
        /// <param name="baseKeyName">
        /// The base key name.
        /// </param>
        /// <param name="isRegistry64">
        /// Defines if the operating system is x64 or x86
        /// </param>
        /// <returns>
        /// The registry key.
        /// </returns>
        private static RegistryKey OpenBaseKey(string baseKeyName, bool isRegistry64 = false)
        {
            if (string.IsNullOrEmpty(baseKeyName))
            {
                throw new ArgumentNullException("baseKeyName");
            }

            switch (baseKeyName)
            {
                case "HKEY_LOCAL_MACHINE":
                    return isRegistry64 ? RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64) : Registry.LocalMachine;

                case "HKEY_CLASSES_ROOT":
                    return Registry.ClassesRoot;

                case "HKEY_CURRENT_USER":
                    return Registry.CurrentUser;

                case "HKEY_USERS":
                    return Registry.Users;

                case "HKEY_CURRENT_CONFIG":
                    return Registry.CurrentConfig;

                case "HKEY_DYN_DATA":
                    return Registry.DynData;

                case "HKEY_PERFORMANCE_DATA":
                    return Registry.PerformanceData;

                default:
                    throw new ArgumentException(string.Format("The base key \"{0}\" is unknown.", baseKeyName));
            }
        }

        /// <summary>
        /// Copies one registry key to the destination key.
        /// </summary>
        /// <param name="sourceParentKey">
        /// The parent key under which the source key exists.
        /// </param>
        /// <param name="destinationParentKey">
        /// The parent key under which the destination key will be created (added).
        /// </param>
        /// <param name="keyName">
        /// The name of the key to copy.
        /// </param>
        public static void CopyKey(RegistryKey sourceParentKey, RegistryKey destinationParentKey, string keyName)
        {
            CopyKey(sourceParentKey, destinationParentKey, keyName, keyName);
        }

        /// <summary>
        /// Copies one registry key to the destination key under a certain new name.
        /// </summary>
        /// <param name="sourceParentKey">
        /// The parent key under which the source key exists.
        /// </param>
        /// <param name="destinationParentKey">
        /// The parent key under which the destination key will be created (added).
        /// </param>
        /// <param name="sourceKeyName">
        /// The name of the source key to copy.
        /// </param>
        /// <param name="destinationKeyName">
        /// The new name of the key to copy at the destination.
        /// </param>
        public static void CopyKey(RegistryKey sourceParentKey, RegistryKey destinationParentKey, string sourceKeyName, string destinationKeyName)
        {
            using (RegistryKey destinationKey = destinationParentKey.CreateSubKey(destinationKeyName))
            {
                using (RegistryKey sourceKey = sourceParentKey.OpenSubKey(sourceKeyName))
                {
                    RecurseCopyKey(sourceKey, destinationKey);
                }
            }
        }

        /// <summary>
        /// Recurses through the key to be copied.
        /// </summary>
        /// <param name="sourceKey">
        /// The source key.
        /// </param>
        /// <param name="destinationKey">
        /// The destination key.
        /// </param>
        private static void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            // Copy the values from source to destination
            foreach (string valueName in sourceKey.GetValueNames())
            {
                object objValue = sourceKey.GetValue(valueName);
                RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            // Copy the sub keys from source to destination
            foreach (string sourceSubKeyName in sourceKey.GetSubKeyNames())
            {
                using (RegistryKey sourceSubKey = sourceKey.OpenSubKey(sourceSubKeyName))
                {
                    using (RegistryKey destSubKey = destinationKey.CreateSubKey(sourceSubKeyName))
                    {
                        RecurseCopyKey(sourceSubKey, destSubKey);
                    }
                }
            }
        }
    }
}
