using System;
using System.Reflection;
using log4net;
using Microsoft.Win32;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Keeps the flags of the installed installation type under the installer's registry key (HKLM).
    /// </summary>
    public class InstallationFlagManager : IInstallationFlagManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal const string FlagsValueName = "InstallationFlags";

        private readonly RegistryKey rootKey;

        public InstallationFlagManager()
            : this(Registry.LocalMachine)
        {
        }

        public InstallationFlagManager(RegistryKey rootKey)
        {
            this.rootKey = rootKey;
        }

        public void WriteFlags(IInstallationType installationType)
        {
            var flags = InstallationFlag.None;
            switch (installationType.Id)
            {
                case 0: FlagsHelper.Set(ref flags, InstallationFlag.Core); break;
                case 1: FlagsHelper.Set(ref flags, InstallationFlag.Lite); break;
                default: FlagsHelper.Set(ref flags, InstallationFlag.Full); break;
            }
            if (installationType.SynchronizeSybeNia)
            {
                FlagsHelper.Set(ref flags, InstallationFlag.SynchronizeSybeNia);
            }
            if (installationType.VerifyClientID)
            {
                FlagsHelper.Set(ref flags, InstallationFlag.VerifyClientID);
            }
            WriteFlags(flags);
        }

        public void WriteFlags(InstallationFlag installationFlags)
        {
            try
            {
                using (var key = rootKey.CreateSubKey(Constants.TechToolInstallerRegistryPath))
                {
                    key.SetValue(FlagsValueName, (int)installationFlags, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Could not write the installation flags.", ex);
            }
        }

        public InstallationFlag ReadFlags()
        {
            try
            {
                using (var key = rootKey.OpenSubKey(Constants.TechToolInstallerRegistryPath))
                {
                    return key == null ? InstallationFlag.None : (InstallationFlag)Convert.ToInt32(key.GetValue(FlagsValueName, 0));
                }
            }
            catch (Exception ex)
            {
                Log.Error("Could not read the installation flags.", ex);
                return InstallationFlag.None;
            }
        }

        public void CleanRegistry()
        {
            try
            {
                using (var key = rootKey.OpenSubKey(Constants.TechToolInstallerRegistryPath, true))
                {
                    if (key != null)
                    {
                        key.DeleteValue(FlagsValueName, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Could not remove the installation flags.", ex);
            }
        }
    }
}
