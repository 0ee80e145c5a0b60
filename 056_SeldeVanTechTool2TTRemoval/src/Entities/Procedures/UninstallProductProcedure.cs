namespace SeldeVan.TechTool2.TTRemoval.Entities.Procedures
{
    using System;
    using System.Diagnostics;

    using Microsoft.Win32;

    /// <summary>
    /// Uninstalls an installed product found by its uninstall registry entry (by product code or display name):
    /// a Windows Installer product through msiexec, any other through the entry's uninstall command.
    /// </summary>
    public class UninstallProductProcedure : Procedure
    {
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        private readonly string displayName;

        private readonly string productCode;

        public UninstallProductProcedure(string description, string displayName, string productCode) : base(description)
        {
            this.displayName = displayName;
            this.productCode = productCode;
        }

        public override bool TTRemovalCheck()
        {
            string uninstallString;
            return FindUninstallEntry(out uninstallString) != null;
        }

        protected override void Remove()
        {
            string uninstallString;
            string entryName = FindUninstallEntry(out uninstallString);
            ProcessStartInfo startInfo = entryName.StartsWith("{", StringComparison.Ordinal)
                ? new ProcessStartInfo("msiexec.exe", string.Format("/x {0} /qn /norestart", entryName))
                : new ProcessStartInfo("cmd.exe", string.Format("/c \"{0}\"", uninstallString));
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;

            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();

                // 3010: done, restart required; 1605: the product is no longer installed
                if (process.ExitCode != 0 && process.ExitCode != 3010 && process.ExitCode != 1605)
                {
                    throw new InvalidOperationException(string.Format("{0} {1} ended with exit code {2}.", startInfo.FileName, startInfo.Arguments, process.ExitCode));
                }
            }
        }

        private string FindUninstallEntry(out string uninstallString)
        {
            foreach (RegistryView view in RegistryViews)
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                using (RegistryKey uninstall = baseKey.OpenSubKey(UninstallKey))
                {
                    if (uninstall == null)
                    {
                        continue;
                    }

                    foreach (string name in uninstall.GetSubKeyNames())
                    {
                        using (RegistryKey entry = uninstall.OpenSubKey(name))
                        {
                            if (entry != null && (string.Equals(name, productCode, StringComparison.OrdinalIgnoreCase)
                                || (productCode == null && string.Equals(entry.GetValue("DisplayName") as string, displayName, StringComparison.OrdinalIgnoreCase))))
                            {
                                uninstallString = (entry.GetValue("QuietUninstallString") ?? entry.GetValue("UninstallString")) as string;
                                return name;
                            }
                        }
                    }
                }
            }

            uninstallString = null;
            return null;
        }
    }
}
