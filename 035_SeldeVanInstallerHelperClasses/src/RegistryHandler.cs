namespace SeldeVan.Installer.HelperClasses
{
    using System;
    using Microsoft.Win32;
    using SeldeVan.Installer.Bootstrapper.WindowsServiceOperation;

    /// <summary>
    /// Helper class to interact with registry handler.
    /// </summary>
    public class RegistryHandler : IRegistryHandler
    {
        /// <summary>
        /// Retrieves a value that associated with the Registry path and valuename
        /// </summary>
        /// <param name="path">registry path. Note: Since most times localMachine is taken as root key the path would be path/valuename</param>
        /// <param name="valueName">registry path valuename</param>
        /// <returns>a value stored in registry.</returns>
        public object GetValue(string path, string valueName)
        {
            using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(path, false))
            {
                object regValue = regKey == null ? null : regKey.GetValue(valueName);
                if (regValue == null)
                {
                    throw new NullReferenceException("Could not read registry value: " + path + "\\" + valueName);
                }
                return regValue;
            }
        }

        /// <summary>
        /// Fetches registry value in HKLM with defaultvalue
        /// </summary>
        /// <param name="path">Registry path.</param>
        /// <param name="valueName">Value name.</param>
        /// <param name="defaultValue">Default value to return.</param>
        /// <returns>The default value in case of exception.</returns>
        public object GetValue(string path, string valueName, object defaultValue)
        {
            object val = Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + path, valueName, defaultValue);
            if (val == null)
            {
                return defaultValue;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Gets value by searching subkey value.
        /// </summary>
        /// <param name="path">Registry Path</param>
        /// <param name="valueNameToSearch">Value name to search in subkey.</param>
        /// <param name="valueToSearch">value name to search.</param>
        /// <param name="valueNameToGet">value name to get.</param>
        /// <returns>The value of value name.</returns>
        public object GetValue(string path, string valueNameToSearch, string valueToSearch, string valueNameToGet)
        {
            string result = "";
            using (RegistryKey subKey = Registry.LocalMachine.OpenSubKey(path))
            if (subKey != null)
            {
                foreach (var subKeyName in subKey.GetSubKeyNames())
                {
                    using (RegistryKey moduleItemSubKey = subKey.OpenSubKey(subKeyName))
                    if (moduleItemSubKey != null)
                        try
                        {
                            if (moduleItemSubKey.GetValue(valueNameToSearch).ToString().Equals(valueToSearch, StringComparison.OrdinalIgnoreCase))
                            {
                                result = moduleItemSubKey.GetValue(valueNameToGet) as string;
                                return result;
                            }
                        }
                        catch
                        {
                            // ignore exceptions, move to next subkey
                        }
                }
            }
            return result;
        }

        /// <summary>
        /// Prevent registered owner errors which occurs when windows and Torronix registry is not accessable.
        /// </summary>
        public void VerifyWindowsNT_CurrentVersionValues()
        {
            RegistryKey regkey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows NT\CurrentVersion");
            try
            {
                //Ensure Registered Owner and Organization Strings aren't null
                if ((string)regkey.GetValue("RegisteredOwner") == null)
                    regkey.SetValue("RegisteredOwner", "");

                if ((string)regkey.GetValue("RegisteredOrganization") == null)
                    regkey.SetValue("RegisteredOrganization", "");

                regkey.Close();

                regkey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");

                if ((string)regkey.GetValue("RegisteredOwner") == null)
                    regkey.SetValue("RegisteredOwner", "");

                if ((string)regkey.GetValue("RegisteredOrganization") == null)
                    regkey.SetValue("RegisteredOrganization", "");
            }
            catch (Exception) { 
                throw; 
            }
            finally
            {
                regkey.Close();
            }
        }
    }
}
