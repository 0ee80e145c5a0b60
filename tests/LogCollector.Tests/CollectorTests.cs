using System;
using System.IO;
using System.Linq;
using LogCollectorDomain.Infrastructure.InfrastructureLayer;
using LogCollectorDomain.Model.DomainLayer.Design;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;
using Xunit;

namespace LogCollector.Tests
{
    /// <summary>
    /// The log copiers: sources in a temporary folder tree, destination the collector's own log folder
    /// (ProgramData\Tech Tool\Logs; /usr/share/Tech Tool/Logs under Mono), emptied around each test.
    /// </summary>
    [Collection("LogFolder")]
    public class CollectorTests : IDisposable
    {
        public static readonly string LogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tech Tool", "Logs");

        private readonly ICollectorIO _io = Singleton<CollectorIO>.Instance;
        private readonly string _source = Path.Combine(Path.GetTempPath(), "lc-src-" + Guid.NewGuid().ToString("N"));

        public CollectorTests()
        {
            EmptyLogFolder();
            Directory.CreateDirectory(_source);
        }

        public void Dispose()
        {
            Directory.Delete(_source, true);
            EmptyLogFolder();
        }

        internal static void EmptyLogFolder()
        {
            if (Directory.Exists(LogPath))
            {
                Directory.Delete(LogPath, true);
            }
        }

        private string Source(string relativePath, string text = "log")
        {
            var path = Path.Combine(_source, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        private static string Logged(string relativePath) => Path.Combine(LogPath, relativePath);

        [Fact]
        public void TechToolFolder_copies_only_top_level_log_files()
        {
            Source("Client.log");
            Source("notes.txt");
            Source(Path.Combine("Sub", "Deep.log"));

            new TechToolFolder(_io, _source).Execute();

            Assert.True(File.Exists(Logged("Client.log")));
            Assert.False(File.Exists(Logged("notes.txt")));
            Assert.False(Directory.Exists(Logged("Sub")));
        }

        [Fact]
        public void TechToolInstaller_copies_the_installer_files_of_a_temp_folder()
        {
            Source("Tech_Tool_Installer_1.log");
            Source("MSI1a2b.LOG");
            Source("other.log");

            new TechToolInstaller(_io, _source).Execute();

            Assert.True(File.Exists(Logged(Path.Combine("Installer", "Tech_Tool_Installer_1.log"))));
            Assert.True(File.Exists(Logged(Path.Combine("Installer", "MSI1a2b.LOG"))));
            Assert.False(File.Exists(Logged(Path.Combine("Installer", "other.log"))));
        }

        [Fact]
        public void Agent_logs_go_to_FidoClup_with_their_subfolders()
        {
            Source(Path.Combine("Installer", "agent.log"));
            Source("agent.cfg");

            new FidoAgent(_io, _source).Execute();

            Assert.True(File.Exists(Logged(Path.Combine("FidoClup", "Installer", "agent.log"))));
            Assert.False(File.Exists(Logged(Path.Combine("FidoClup", "agent.cfg"))));
        }

        [Fact]
        public void Clup_copies_its_log_file_into_FidoClup()
        {
            var clupLog = Source("CLUP.log");

            new Clup(_io, _source, clupLog).Execute();

            Assert.True(File.Exists(Logged(Path.Combine("FidoClup", "CLUP.log"))));
        }

        [Fact]
        public void CommonFiles_of_the_Tech_Tool_folder_go_to_Common()
        {
            var common = Path.Combine(_source, "Tech Tool");
            Source(Path.Combine("Tech Tool", "Configuration", "a.xml"));

            new CommonFiles(_io, common).Execute();

            Assert.True(File.Exists(Logged(Path.Combine("Common", "Configuration", "a.xml"))));
        }

        [Fact]
        public void GradeX_finds_its_log_in_any_subfolder()
        {
            Source(Path.Combine("GX", "logs", "SPX_GRADEX.log"));
            Source(Path.Combine("GX", "logs", "other.log"));

            new GradeX(_io, _source, "SPX_GRADEX.log").Execute();

            Assert.True(File.Exists(Logged(Path.Combine("GX", "logs", "SPX_GRADEX.log"))));
            Assert.False(File.Exists(Logged(Path.Combine("GX", "logs", "other.log"))));
        }

        [Fact]
        public void VCads_copies_its_folder_and_the_vehicle_and_matrix_logs()
        {
            var logFolder = Path.GetDirectoryName(Source(Path.Combine("VCADS", "Log", "session.txt")));
            Source(Path.Combine("Old", "Vehicle.log"));
            Source(Path.Combine("Old", "Matrix.log"));

            new VCads(_io, logFolder, Path.Combine(_source, "Old"), "Vehicle.log", "Matrix.log").Execute();

            Assert.True(File.Exists(Logged("session.txt")));
            Assert.True(File.Exists(Logged("Vehicle.log")));
            Assert.True(File.Exists(Logged("Matrix.log")));
        }

        [Fact]
        public void ApciPlus_copies_its_log_and_replaces_an_older_copy()
        {
            var apciLog = Source(Path.Combine("ProductService", "APCIPlus.log"), "first");
            var apci = new ApciPlus(_io, Path.Combine(_source, "ProductService"), "\\APCIPlus.log", apciLog);
            apci.Execute();
            Assert.Equal("first", File.ReadAllText(Logged("APCIPlus.log")));

            File.WriteAllText(apciLog, "second");
            File.SetLastWriteTimeUtc(apciLog, DateTime.UtcNow.AddMinutes(5));
            apci.Execute();

            Assert.Equal("second", File.ReadAllText(Logged("APCIPlus.log")));
        }

        [Fact]
        public void DiagnosticCommunication_copies_the_communication_log()
        {
            var dcdLog = Source(Path.Combine("DC", "DCD.log"));

            new DiagnosticCommunication(_io, Path.Combine(_source, "DC"), dcdLog, "LogDiagnosticCommunication.txt").Execute();

            Assert.True(File.Exists(Logged("DCD.log")));
        }

        [Fact]
        public void AllLogFiles_keeps_the_settings_the_zips_and_the_error_log()
        {
            Directory.CreateDirectory(Logged("Sub"));
            foreach (var name in new[] { "Configuration.xml", "old.zip", "LogCollectorError.txt", "Client.log", Path.Combine("Sub", "x.log") })
            {
                File.WriteAllText(Logged(name), "x");
            }

            new AllLogFiles(_io, Logged("Configuration.xml")).Execute();

            Assert.Equal(new[] { "Configuration.xml", "LogCollectorError.txt", "old.zip" },
                Directory.GetFileSystemEntries(LogPath).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
        }

        [Fact]
        public void ProcessWriter_lists_the_running_processes()
        {
            Directory.CreateDirectory(LogPath);

            new ProcessWriter(_io, LogPath).WriteToFile();

            var text = File.ReadAllText(Logged("ProcessorTaskList.txt"));
            Assert.Contains("ID:" + System.Diagnostics.Process.GetCurrentProcess().Id + " ", text);
            Assert.Contains("WorkingSet64:", text);
        }
    }

    [CollectionDefinition("LogFolder", DisableParallelization = true)]
    public class LogFolderCollection
    {
    }
}
