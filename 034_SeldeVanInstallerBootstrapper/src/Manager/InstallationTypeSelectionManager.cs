using System;
using System.Collections.Generic;
using System.IO;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Holds the installation types the logged-in user may choose from, and the free disk space.
    /// </summary>
    public class InstallationTypeSelectionManager : ManagerBase, IInstallationTypeSelectionManager
    {
        public InstallationTypeSelectionManager()
        {
            InstallationTypes = new List<IInstallationType>();
        }

        public string TotalDiskSpace
        {
            get
            {
                try
                {
                    var drive = new DriveInfo(Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System)) ?? "/");
                    return Math.Round(drive.AvailableFreeSpace / 1073741824.0, 2).ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public string UserType { get; set; }

        public List<IInstallationType> InstallationTypes { get; set; }

        public void Start(string userTypeDescription, List<IInstallationType> installationPackages)
        {
            UserType = userTypeDescription;
            InstallationTypes = installationPackages ?? new List<IInstallationType>();

            RaisePropertyChanged("UserType");
            RaisePropertyChanged("Packages");
            RaisePropertyChanged("TotalDiskSpace");
        }
    }
}
