using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using LogCollectorDomain.Infrastructure.InfrastructureLayer;
using LogCollectorDomain.Model.DomainLayer.Design;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;
using Xunit;

namespace LogCollector.Tests
{
    /// <summary>
    /// The editors of the Tech Tool's config files, on sample files in a temporary folder.
    /// </summary>
    public class EditorTests : IDisposable
    {
        private const string Log4NetConfig = @"<log4net>
  <appender name=""RollingFileDebugAppender""><maximumFileSize value=""10MB"" /><maxSizeRollBackups value=""4"" /></appender>
  <appender name=""StandardLogAppender""><maximumFileSize value=""5MB"" /><maxSizeRollBackups value=""2"" /></appender>
  <logger name=""Client""><appender-ref ref=""BufferingForwardingAppender"" /><appender-ref ref=""StandardLogAppender"" /></logger>
  <logger name=""Service""><appender-ref ref=""StandardLogAppender"" /></logger>
  <logger name=""EnvironmentLog""><appender-ref ref=""StandardLogAppender"" /></logger>
</log4net>";

        private const string ServiceHostConfig = @"<configuration>
  <system.serviceModel><services /></system.serviceModel>
</configuration>";

        private readonly ICollectorIO _io = Singleton<CollectorIO>.Instance;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "lc-cfg-" + Guid.NewGuid().ToString("N"));

        public EditorTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string Write(string name, string text)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void Log_levels_and_appender_sizes_are_read_and_saved_back()
        {
            var path = Write("Client.log4net.config", Log4NetConfig);
            var configFile = new ConfigFile(_io, _folder);

            var configs = configFile.ReturnConfig(new[] { path }.ToList());
            Assert.Equal(new[] { "Client:Default", "Service:StandardOnly" }, configs.Select(c => c.Component + ":" + c.LogLevel));

            configs[0].LogLevel = LogLevel.Debug;
            configs[1].LogLevel = LogLevel.Off;
            var appenders = configFile.GetAppenderConfigs(path).ToList();
            Assert.Equal("3", appenders.Single(a => a.AppenderName == "StandardLogAppender").NumberFiles);
            appenders.Single(a => a.AppenderName == "StandardLogAppender").FileSize = "20";
            new CollectorTraceLevel(_io, configs, appenders, false).Save();

            Assert.Equal(new[] { "Client:Debug", "Service:Off" }, configFile.ReturnConfig(new[] { path }.ToList()).Select(c => c.Component + ":" + c.LogLevel));
            Assert.Equal("20", configFile.GetFileSize(path, "StandardLogAppender"));
            Assert.Equal("3", configFile.GetNumberFiles(path, "StandardLogAppender"));
        }

        [Fact]
        public void Wcf_trace_levels_are_switched_on_and_off()
        {
            var path = Write("ServiceHost.exe.config", ServiceHostConfig);
            var levels = new WcfTraceLevel(_io, path).GetTraceLevel();
            Assert.DoesNotContain(levels, level => level.IsChecked);

            levels.Single(level => level.Name == WcfLogLevel.Error).IsChecked = true;
            levels.Single(level => level.Name == WcfLogLevel.Warning).IsChecked = true;
            new WcfTraceLevel(_io, levels, path).SetTraceLevel();
            Assert.Equal("Error,Warning", string.Join(",", new WcfTraceLevel(_io, path).GetTraceLevel().Where(level => level.IsChecked).Select(level => level.Name)));
            Assert.True(File.Exists(path + ".bak"));

            foreach (var level in levels)
            {
                level.IsChecked = false;
            }

            new WcfTraceLevel(_io, levels, path).SetTraceLevel();
            Assert.DoesNotContain(new WcfTraceLevel(_io, path).GetTraceLevel(), level => level.IsChecked);
        }

        [Fact]
        public void Wcf_tracing_keeps_other_sources_and_logs_entire_messages_when_switched_on_again()
        {
            var path = Write("ServiceHost.exe.config", @"<configuration>
  <system.diagnostics><sources><source name=""System.ServiceModel"" switchValue=""Warning""><listeners><add name=""ServiceModelListener"" /></listeners></source></sources></system.diagnostics>
  <system.serviceModel><services /></system.serviceModel>
</configuration>");
            var levels = new WcfTraceLevel(_io, path).GetTraceLevel();
            levels.Single(level => level.Name == WcfLogLevel.Error).IsChecked = true;
            new WcfTraceLevel(_io, levels, path).SetTraceLevel();
            levels.Single(level => level.Name == WcfLogLevel.Error).IsChecked = false;
            new WcfTraceLevel(_io, levels, path).SetTraceLevel();
            levels.Single(level => level.Name == WcfLogLevel.Error).IsChecked = true;
            new WcfTraceLevel(_io, levels, path).SetTraceLevel();

            var config = XElement.Load(path);
            var source = config.Descendants("source").Single(s => (string)s.Attribute("name") == "System.ServiceModel");
            Assert.Equal("Warning", (string)source.Attribute("switchValue"));
            Assert.Equal("ServiceModelListener", (string)source.Descendants("add").Single().Attribute("name"));
            Assert.Equal("true", (string)config.Descendants("messageLogging").Single().Attribute("logEntireMessage"));
            Assert.Equal("Error", string.Join(",", new WcfTraceLevel(_io, path).GetTraceLevel().Where(level => level.IsChecked).Select(level => level.Name)));
        }

        [Fact]
        public void Log_levels_are_saved_after_a_backup_when_one_is_asked_for()
        {
            var path = Write("Client.log4net.config", Log4NetConfig);
            var configFile = new ConfigFile(_io, _folder);
            var configs = configFile.ReturnConfig(new[] { path }.ToList());
            configs[0].LogLevel = LogLevel.Off;

            new CollectorTraceLevel(_io, configs, configFile.GetAppenderConfigs(path).ToList(), true).Save();

            Assert.Equal(Log4NetConfig, File.ReadAllText(path + ".bak"));
            Assert.Equal("Client:Off", configFile.ReturnConfig(new[] { path }.ToList()).Select(c => c.Component + ":" + c.LogLevel).First());
        }

        [Fact]
        public void Service_diagnostics_are_written_and_read_back()
        {
            var path = Write("ServiceHost.exe.config", ServiceHostConfig);
            var diagnostics = new ServiceDiagnostics(_io, path);

            diagnostics.Set(new DiagnosticModel { LogEntireMessage = true, LogMessagesAtServiceLevel = true, MaxMessagesToLog = "500", MaxSizeOfMessageToLog = "2000" });

            var model = diagnostics.Get();
            Assert.True(model.LogEntireMessage);
            Assert.False(model.LogMessagesAtTransportLevel);
            Assert.Equal("500", model.MaxMessagesToLog);
        }

        [Fact]
        public void Service_diagnostics_are_written_under_a_diagnostics_element_without_message_logging()
        {
            var path = Write("ServiceHost.exe.config", "<configuration><system.serviceModel><diagnostics /></system.serviceModel></configuration>");
            var diagnostics = new ServiceDiagnostics(_io, path);

            diagnostics.Set(new DiagnosticModel { LogEntireMessage = true, MaxMessagesToLog = "500" });

            var model = diagnostics.Get();
            Assert.True(model.LogEntireMessage);
            Assert.Equal("500", model.MaxMessagesToLog);
        }

        [Fact]
        public void GradeX_log_is_switched_in_log4j_properties()
        {
            var path = Write("log4j.properties", "log4j.rootLogger=info\nlog4j.appender.file=x\n");
            var gradeX = new GradeXLogLevel(_io, path);

            gradeX.EnableLog();
            Assert.True(gradeX.IsLogOn());
            gradeX.DisableLog();
            Assert.False(gradeX.IsLogOn());
            Assert.Contains("log4j.appender.file=x", File.ReadAllText(path));
        }

        [Fact]
        public void Simulator_mode_round_trips_through_the_exe_config()
        {
            var exe = Write("ServiceHost.Process.exe", string.Empty);
            var simulatorMode = new SimulatorMode(exe);
            Assert.False(simulatorMode.GetSimulatorMode());

            simulatorMode.SetSimulatorOn();
            Assert.True(new SimulatorMode(exe).GetSimulatorMode());
            simulatorMode.SetSimulatorOff();
            Assert.False(new SimulatorMode(exe).GetSimulatorMode());
        }

        [Fact]
        public void Chassis_series_TT_is_added_and_removed()
        {
            var path = Write("ChassisSeriesKdftgs.xml", @"<ChassisSeriesKdftgs><ChassisSeriesKdftg ChassisSeries=""FH"" Kdftg=""T"" /></ChassisSeriesKdftgs>");
            var chassisSeries = new ChassisSeries(_io, path);
            Assert.False(chassisSeries.HasChassisSeries());

            chassisSeries.SetChassisSeriesKdftgs(true);
            Assert.True(chassisSeries.HasChassisSeries());
            Assert.Contains("FH", File.ReadAllText(path));

            chassisSeries.SetChassisSeriesKdftgs(false);
            Assert.False(chassisSeries.HasChassisTT());
        }
    }
}
