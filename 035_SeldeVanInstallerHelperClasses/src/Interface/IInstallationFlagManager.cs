/*
 * Writes InstallationFlag values, either directly or for an IInstallationType, reads them back,
 * and cleans the registry.
 */
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IInstallationFlagManager
    {
        void WriteFlags(IInstallationType installationType);
        void WriteFlags(InstallationFlag installationFlags);
        InstallationFlag ReadFlags();
        void CleanRegistry();
    }
}
