/*
 * The interfaces of the registry and process helpers, so callers can replace them in tests.
 */
namespace SeldeVan.Waf.Utility.Shared.Helpers
{
    using System.Diagnostics;
    using Microsoft.Win32;

    public interface IRegistryHelperWrapper
    {
        RegistryKey OpenKey(string keyName, bool isRegistry64);

        object GetFirstValueFromKey(string keyName, bool isRegistry64);
    }

    public interface IProcessStarter
    {
        Process Start(string path);
    }
}
