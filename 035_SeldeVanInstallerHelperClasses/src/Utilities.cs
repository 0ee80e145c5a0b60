using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

namespace SeldeVan.Installer.HelperClasses
{
    /// <summary>
    /// Small machine helpers used by the bootstrapper (administrator check, reboot, folder cleanup).
    /// </summary>
    public static class Utilities
    {
        /// <summary>
        /// True when the current user is in the local Administrators role.
        /// </summary>
        public static bool IsAdministrator
        {
            get
            {
                try
                {
                    return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Restarts the computer now.
        /// </summary>
        public static void RebootComputer()
        {
            Process.Start("shutdown", "/r /t 0");
        }

        /// <summary>
        /// Deletes the files and sub folders of a folder.
        /// </summary>
        public static void Clear(DirectoryInfo directory)
        {
            foreach (FileInfo file in directory.GetFiles())
            {
                file.Delete();
            }

            foreach (DirectoryInfo subDirectory in directory.GetDirectories())
            {
                subDirectory.Delete(true);
            }
        }

        /// <summary>
        /// The 32-bit Program Files folder.
        /// </summary>
        public static string ProgramFilesx86()
        {
            if (Environment.Is64BitOperatingSystem)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            }

            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }
    }
}
