namespace SeldeVan.Waf.Utility.Shared.Helpers
{
    using System.Linq;
    using Microsoft.Win32;

    /// <summary>
    /// The registry helper wrapper.
    /// </summary>
    public class RegistryHelperWrapper : IRegistryHelperWrapper
    {
        /// <summary>
        /// Opens a registry key (read-only).
        /// </summary>
        /// <param name="keyName">
        /// The name of the RegistryKey to open.
        /// </param>
        /// <param name="isRegistry64">
        /// Defines if the operating system is x64 or x86
        /// </param>       
        /// <returns>
        /// The key that has been opened or null if either the parent key could not be found or if the sub key could not be found.
        /// </returns>
        public RegistryKey OpenKey(string keyName, bool isRegistry64)
        {
            return RegistryHelper.OpenKey(keyName, false, isRegistry64);
        }

        /// <summary>
        /// Gets the first value from a RegisteryKey
        /// </summary>
        /// <param name="keyName">
        /// The name of the RegistryKey to open.
        /// </param>
        /// <param name="isRegistry64">
        /// Defines if the operating system is x64 or x86
        /// </param>     
        /// <returns>
        /// The value from the key
        /// </returns>
        public object GetFirstValueFromKey(string keyName, bool isRegistry64)
        {
            using (RegistryKey registryKey = this.OpenKey(keyName, isRegistry64))
            {
                if (registryKey != null)
                {
                    return registryKey.GetValue(registryKey.GetValueNames().FirstOrDefault());
                }
            }

            return null;
        }
    }
}
