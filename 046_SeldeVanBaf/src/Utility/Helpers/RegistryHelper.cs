namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.Text.RegularExpressions;
    using Microsoft.Win32;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// This class Provides Utility method for registry key Manipulation
    /// </summary>
    public class RegistryHelper
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="RegistryHelper"/> class from being created.
        /// </summary>
        private RegistryHelper()
        {
        }

        /// <summary>
        /// Determines whether the specified key name has key.
        /// </summary>
        /// <param name="keyName">The key name.</param>
        /// <returns>
        /// 	<c>true</c> if the specified key name has key; otherwise, <c>false</c>.
        /// </returns>
        public static bool HasKey(string keyName)
        {
            using (RegistryKey key = OpenKey(keyName))
            {
                return (key != null);
            }
        }

        /// <summary>
        /// Opens the key for reading only. Careful, when the function returns
        /// it closes the registry key and returns null if not found,
        /// so be sure to be extra safe in your caller code checking for null values
        /// before doing anything else with it.
        /// </summary>
        /// <param name="keyName">Full name of the key.</param>
        /// <returns>An opened SubKey.</returns>
        public static RegistryKey OpenKey(string keyName)
        {
            return RegistryHelper.OpenKey(keyName, false);
        }

        /// <summary>
        /// Opens the specified key for reading and maybe writing, caller indicates by
        /// the second parameter. Careful, when the function returns
        /// it closes the registry key and returns null if not found,
        /// so be sure to be extra safe in your caller code checking for null values
        /// before doing anything else with it.
        /// </summary>
        /// <param name="keyName">Full name of the key.</param>
        /// <param name="writable">if set to <c>true</c> [writable].</param>
        /// <returns>An opened SubKey.</returns>
        public static RegistryKey OpenKey(string keyName, bool writable)
        {
            RegistryKey key = null;
            string baseKeyName = GetBaseKeyName(keyName);
            string subKeyName = GetSubKeyName(keyName);

            if (subKeyName != null && subKeyName.Length > 0)
            {
                using (RegistryKey baseKey = OpenBaseKey(baseKeyName))
                {
                    if (baseKey == Registry.LocalMachine)
                    {
                        using (RegistryKey currentUserKey = Registry.CurrentUser)
                        {
                            RegistryKey existingUserKey = currentUserKey.OpenSubKey(subKeyName);
                            if (existingUserKey != null)
                            {
                                existingUserKey.Close();
                                return currentUserKey.OpenSubKey(subKeyName, writable);
                            }
                            else if (writable == true)
                            {
                                // the 99% solution, silently copy over keys on demand	
                                RegistryHelper.CopyKey(baseKey, currentUserKey, subKeyName);
                                return currentUserKey.OpenSubKey(subKeyName, writable);
                            }
                        }
                    }

                    return baseKey.OpenSubKey(subKeyName, writable);
                }
            }

            return key;
        }

        /// <summary>
        /// Creates the specified key. If the key already exists no exception will be thrown, key will opened for writing.
        /// </summary>
        /// <param name="keyName">Full name of the key.</param>
        /// <returns>An opened SubKey.</returns>
        public static RegistryKey CreateKey(string keyName)
        {
            RegistryKey key = null;
            string baseKeyName = GetBaseKeyName(keyName);
            string subKeyName = GetSubKeyName(keyName);

            if (subKeyName != null && subKeyName.Length > 0)
            {
                using (RegistryKey baseKey = OpenBaseKey(baseKeyName))
                {
                    key = baseKey.CreateSubKey(subKeyName);
                }
            }
            else
            {
                return key;
            }

            return key;
        }

        /// <summary>
        /// Will return the "base key" name of the key string passed in. Such
        /// as if "HKEY_LOCAL_MACHINE\Software" was passed in, this method would
        /// return "HKEY_LOCAL_MACHINE".
        /// If there is a problem parsing the keyName string,
        /// this method will throw a System.ArgumentException.
        /// </summary>
        /// <param name="keyName">The full name of the key.</param>
        /// <returns>The base key name, such as HKEY_LOCAL_MACHINE</returns>
        private static String GetBaseKeyName(String keyName)
        {
            String result = null;
            try
            {
                Regex r = new Regex(@"[^\\]*");
                Match m = r.Match(keyName);
                result = m.Value;
            }
            catch
            {
                throw new ArgumentException(String.Format("Can't get base key from key {0}", keyName));
            }
            return result;
        }

        /// <summary>
        /// Returns the subkey name, but does not include the basekey. Such as
        /// "Software\Microsoft" would be returned from "HKEY_LOCAL_MACHINE\Software\Microsoft".
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <returns>The subkey name.</returns>
        private static String GetSubKeyName(String keyName)
        {
            String result = null;
            try
            {
                Regex r = new Regex(@"(?<=\\).*");
                Match m = r.Match(keyName);
                result = m.Value;
            }
            catch
            {
                throw new ArgumentException(String.Format("Can't get sub key from key {0}", keyName));
            }
            return result;
        }


        /// <summary>
        /// Return the parent key to the key passed in.
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <returns>The name of the parent from the given keyName. Such as passing in
        /// "HKEY_LOCAL_MACHINE\Software\Microsoft" would return "HKEY_LOCAL_MACHINE\Software" back.</returns>
        private static String GetParentKeyName(String keyName)
        {
            String result = null;
            try
            {
                Regex r = new Regex(@".*(?=\\.*$)");
                Match m = r.Match(keyName);
                result = m.Value;
            }
            catch
            {
                throw new ArgumentException(String.Format("Can't get parent key from key {0}", keyName));
            }
            return result;
        }

        /// <summary>
        /// Will open the given base key.
        /// </summary>
        /// <param name="baseKeyName">Name of the base key.</param>
        /// <returns>A registry key.</returns>
        private static RegistryKey OpenBaseKey(String baseKeyName)
        {
            switch (String.IsInterned(baseKeyName))
            {
                case "HKEY_CLASSES_ROOT":
                    return Registry.ClassesRoot;
                case "HKEY_CURRENT_USER":
                    return Registry.CurrentUser;
                case "HKEY_LOCAL_MACHINE":
                    return Registry.LocalMachine;
                case "HKEY_USERS":
                    return Registry.Users;
                case "HKEY_CURRENT_CONFIG":
                    return Registry.CurrentConfig;
                case "HKEY_PERFORMANCE_DATA":
                    return Registry.PerformanceData;

                default:
                    throw new ArgumentException("The base key \"" + baseKeyName + "\" is unknown.");
            }
        }

        /// <summary>
        /// Copies the key.
        /// </summary>
        /// <param name="sourceParentKey">The source parent key.</param>
        /// <param name="destinationParentKey">The destination parent key.</param>
        /// <param name="keyName">Name of the key.</param>
        private static void CopyKey(RegistryKey sourceParentKey, RegistryKey destinationParentKey, string keyName)
        {
            RegistryHelper.CopyKey(sourceParentKey, destinationParentKey, keyName, keyName);
        }

        /// <summary>
        /// Copies the key.
        /// </summary>
        /// <param name="sourceParentKey">The source parent key.</param>
        /// <param name="destinationParentKey">The destination parent key.</param>
        /// <param name="keyNameToCopy">The key name to copy.</param>
        /// <param name="newKeyName">New name of the key.</param>
        private static void CopyKey(RegistryKey sourceParentKey, RegistryKey destinationParentKey, string keyNameToCopy, string newKeyName)
        {
            using (RegistryKey sourceKey = sourceParentKey.OpenSubKey(keyNameToCopy))
            {
                if (sourceKey == null)
                {
                    return;
                }

                using (RegistryKey destinationKey = destinationParentKey.CreateSubKey(newKeyName))
                {
                    RecurseCopyKey(sourceKey, destinationKey);
                }
            }
        }

        /// <summary>
        /// Recurses the copy key.
        /// </summary>
        /// <param name="sourceKey">The source key.</param>
        /// <param name="destinationKey">The destination key.</param>
        private static void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            string[] valueNames = sourceKey.GetValueNames();

            foreach (string valueName in valueNames)
            {
                object objValue = sourceKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            string[] sourceSubKeyNames = sourceKey.GetSubKeyNames();

            foreach (string sourceSubKeyName in sourceSubKeyNames)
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
