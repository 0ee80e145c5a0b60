using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    internal static class AdapterExtensions
    {
        /// <summary>
        /// The adapter is a VOCOM II (USB or wireless); it is configured with its own software.
        /// </summary>
        public static bool IsVocom2(this IAdapter adapter)
        {
            return adapter is IWirelessVocom2Adapter || adapter is IUsbVocom2Adapter;
        }
    }
}
