/*
 * The installation type of this machine, from the flags the installer writes to
 * HKLM\Software\Torronix Information Technology\TechToolInstaller, value InstallationFlags (DWORD).
 */
using System;
using Microsoft.Win32;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.Utility.VersionProvider
{
    [Flags]
    public enum InstallationFlag
    {
        None = 0,
        Core = 1,
        Lite = 2,
        Full = 4,
        SynchronizeSybeNia = 8,
        VerifyClientID = 16,
        Developer = 32,
        RMI = 64
    }

    public interface IInstallationTypeManager
    {
        InstallationFlag InstallationTypeFlag { get; }

        string InstallationType { get; }

        bool DevInstallation { get; }

        bool Is64BitOperatingSystem();

        bool IsWin7();
    }

    public class InstallationTypeManager : IInstallationTypeManager
    {
        private const string InstallerKeyPath = @"Software\Torronix Information Technology\TechToolInstaller";

        private const string FlagsValueName = "InstallationFlags";

        public InstallationFlag InstallationTypeFlag
        {
            get
            {
                try
                {
                    using (var key = Registry.LocalMachine.OpenSubKey(InstallerKeyPath))
                    {
                        return key == null ? InstallationFlag.None : (InstallationFlag)Convert.ToInt32(key.GetValue(FlagsValueName, 0));
                    }
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex, "Could not read the installation flags.");
                    return InstallationFlag.None;
                }
            }
        }

        /// <summary>Core, Lite or Full; empty when no installation type is recorded.</summary>
        public string InstallationType
        {
            get
            {
                var flags = InstallationTypeFlag;
                if (flags.HasFlag(InstallationFlag.Full))
                {
                    return "Full";
                }

                if (flags.HasFlag(InstallationFlag.Lite))
                {
                    return "Lite";
                }

                return flags.HasFlag(InstallationFlag.Core) ? "Core" : string.Empty;
            }
        }

        public bool DevInstallation
        {
            get { return InstallationTypeFlag.HasFlag(InstallationFlag.Developer); }
        }

        public bool Is64BitOperatingSystem()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public bool IsWin7()
        {
            var version = Environment.OSVersion;
            return version.Platform == PlatformID.Win32NT && version.Version.Major == 6 && version.Version.Minor == 1;
        }
    }
}
