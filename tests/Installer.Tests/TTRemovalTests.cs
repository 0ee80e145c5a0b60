using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using SeldeVan.Installer.Bootstrapper.Manager;
using Xunit;

namespace Installer.Tests
{
    /// <summary>
    /// 034 loads the TT removal tool (056) from beside it and runs it before installing.
    /// </summary>
    public class TTRemovalTests
    {
        [Fact]
        public void LoadedRemovalToolRemovesTechToolFoldersAndKeysAndLogsWhatFailed()
        {
            string programFilesVariable = Environment.Is64BitOperatingSystem ? "ProgramFiles(x86)" : "ProgramFiles";
            string programFiles = Path.Combine(Path.GetTempPath(), "TTRemovalTests" + Guid.NewGuid().ToString("N"));
            string techToolFolder = Path.Combine(programFiles, "Tech Tool");
            Directory.CreateDirectory(Path.Combine(techToolFolder, "Tech Tool"));
            File.WriteAllText(Path.Combine(techToolFolder, "Tech Tool", "clientid.txt"), "client");
            const string VersionKey = @"SOFTWARE\Torronix Information Technology\TechToolKey";
            const string UninstallEntry = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{7E57C0DE-0000-4000-8000-000000000034}";
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(VersionKey))
            {
                key.SetValue("Version", "2.7.0");
            }

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(UninstallEntry))
            {
                key.SetValue("DisplayName", "Tech Tool Core");
            }

            string previousProgramFiles = Environment.GetEnvironmentVariable(programFilesVariable);
            Environment.SetEnvironmentVariable(programFilesVariable, programFiles);
            try
            {
                var manager = new TTRemovalManager();
                var finished = new ManualResetEventSlim();
                manager.PropertyChanged += (s, e) => { if (e.PropertyName == "TTRemovalFinished") finished.Set(); };

                Assert.True(manager.IsTTRemovalNeeded());
                manager.RunTTRemoval();
                Assert.True(finished.Wait(60000), "the removal did not finish");

                Assert.False(Directory.Exists(techToolFolder));
                Assert.Null(Registry.LocalMachine.OpenSubKey(VersionKey));
                string log = File.ReadAllText(Path.Combine(Path.GetTempPath(), "TTRemoval.log"));
                Assert.Contains("Remove Tech Tool Program Files Folder\tRemove the Tech Tool program files\tSucceeded", log);
                Assert.Contains("Remove the Tech Tool version key\tSucceeded", log);
                Assert.Contains("Uninstall Tech Tool Core\tFailed", log);  // no msiexec here
            }
            finally
            {
                Environment.SetEnvironmentVariable(programFilesVariable, previousProgramFiles);
                Registry.LocalMachine.DeleteSubKeyTree(UninstallEntry, false);
                if (Directory.Exists(programFiles))
                {
                    Directory.Delete(programFiles, true);
                }
            }
        }
    }
}
