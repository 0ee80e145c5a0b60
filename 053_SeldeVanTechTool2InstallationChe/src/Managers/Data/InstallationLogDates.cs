using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SeldeVan.TechTool2.InstallationCheck.Properties;

namespace SeldeVan.TechTool2.InstallationCheck.Managers.Data
{
    /// <summary>
    /// The days on which installation logs were written, in the folders CollectLogsStatus collects from.
    /// </summary>
    public static class InstallationLogDates
    {
        private static readonly string[] FileNameHints = { "Tech_Tool_Installer_", "Tech_Tool_Installation_", "TTInstaller", "SupportTool" };

        public static IEnumerable<DateTime> GetDates()
        {
            var folders = new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Settings.Default.InstallationLogs_Temp,
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Settings.Default.InstallationLogs_ProgramData
            };

            return folders.Where(Directory.Exists)
                .SelectMany(folder => new DirectoryInfo(folder).GetFiles("*.log*", SearchOption.AllDirectories))
                .Where(file => FileNameHints.Any(hint => file.Name.Contains(hint)))
                .Select(file => file.CreationTime.Date)
                .Distinct()
                .OrderByDescending(date => date)
                .ToList();
        }
    }
}
