using System;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using LogCollectorDomain.Infrastructure.InfrastructureLayer;
using LogCollectorDomain.Model.DomainLayer.Design;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;
using SeldeVan.TechTool2.LogCollector.Core.Domains;
using SeldeVan.TechTool2.LogCollector.Core.Helper;
using Xunit;

namespace LogCollector.Tests
{
    /// <summary>
    /// The jobs of LogCollectorHelper (054) as the log collector views call them.
    /// </summary>
    [Collection("LogFolder")]
    public class HelperTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "lc-helper-" + Guid.NewGuid().ToString("N"));

        static HelperTests()
        {
            // vsp.ini lives in %SystemRoot%, which Mono does not set.
            Environment.SetEnvironmentVariable("SystemRoot", Path.GetTempPath());
        }

        public HelperTests()
        {
            Directory.CreateDirectory(_folder);
            CollectorTests.EmptyLogFolder();
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
            CollectorTests.EmptyLogFolder();
        }

        [Fact]
        public void Collected_logs_are_zipped_and_cleaned_up_after()
        {
            Directory.CreateDirectory(Path.Combine(LogCollectorHelper.LogPath, "FidoClup"));
            File.WriteAllText(Path.Combine(LogCollectorHelper.LogPath, "FidoClup", "agent.log"), "x");
            File.WriteAllText(Path.Combine(LogCollectorHelper.LogPath, "older.zip"), "x");

            LogCollectorHelper.GetTaskList();
            LogCollectorHelper.Compress(LogCollectorHelper.LogPath, "AllLogFiles_1");

            using (var zip = ZipFile.OpenRead(Path.Combine(CollectorTests.LogPath, "AllLogFiles_1.zip")))
            {
                Assert.Equal(new[] { "FidoClup/agent.log", "ProcessorTaskList.txt" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
            }

            LogCollectorHelper.CleanUpAllLogFiles();
            Assert.Equal(new[] { "AllLogFiles_1.zip", "older.zip" },
                Directory.GetFileSystemEntries(CollectorTests.LogPath).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void Wcf_trace_level_and_diagnostics_are_mapped_onto_the_service_host_config()
        {
            var config = Path.Combine(_folder, "ServiceHost.exe.config");
            File.WriteAllText(config, "<configuration><system.serviceModel /></configuration>");

            LogCollectorHelper.SetWcfTraceLevel(new ObservableCollection<ItemList>
            {
                new ItemList { Name = LogLevelWcf.Critical, IsChecked = true },
                new ItemList { Name = LogLevelWcf.Verbose, IsChecked = false }
            }, config);
            LogCollectorHelper.SetDiagnostics(new ServiceLogManager { LogMessagesAtTransportLevel = true, MaxMessagesToLog = "42" }, config);

            Assert.Equal("Critical", string.Join(",", new WcfTraceLevel(Singleton<CollectorIO>.Instance, config).GetTraceLevel().Where(l => l.IsChecked).Select(l => l.Name)));
            var diagnostics = new ServiceDiagnostics(Singleton<CollectorIO>.Instance, config).Get();
            Assert.True(diagnostics.LogMessagesAtTransportLevel);
            Assert.Equal("42", diagnostics.MaxMessagesToLog);
        }
    }
}
