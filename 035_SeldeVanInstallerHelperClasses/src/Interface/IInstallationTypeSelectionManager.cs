/*
 * Holds a user type and a list of installation types for selection, with Start taking a user type
 * description and that list, and the total disk space exposed as text.
 */
using System.Collections.Generic;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IInstallationTypeSelectionManager : IManager
    {
        string TotalDiskSpace { get; }

        string UserType { get; set; }

        List<IInstallationType> InstallationTypes { get; set; }

        void Start(string userTypeDescription, List<IInstallationType> installationPackages);
    }
}
