/*
 * Wraps registry reads behind an interface: three GetValue overloads that take a key path and
 * value names, one with a default value, plus VerifyWindowsNT_CurrentVersionValues, which takes no
 * arguments.
 */
using System;

namespace SeldeVan.Installer.Bootstrapper.WindowsServiceOperation
{
    public interface IRegistryHandler
    {
        Object GetValue(string path, String valueName);
        Object GetValue(string path, String valueName,object defaultValue);
        Object GetValue(string path, string valueNameToSearch, string valueToSearch, string valueNameToGet);
        void VerifyWindowsNT_CurrentVersionValues();
    }
}
