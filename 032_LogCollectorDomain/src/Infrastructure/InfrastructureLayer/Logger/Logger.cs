using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer.Logger
{
    public delegate void ReportStatusHandler(string text, int progress);

    /// <summary>
    /// A log the collector writes into its log folder.
    /// </summary>
    public interface ILog
    {
        event ReportStatusHandler ReportStatus;

        void Write();
    }

    public static class FactoryLogger
    {
        /// <summary>
        /// The collector's own log folder (ProgramData\Tech Tool\Logs).
        /// </summary>
        private static readonly string LogPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tech Tool"), "Logs");

        public static ILog GetEventViewerLog(string logPath)
        {
            return new EventViewerLog(logPath);
        }

        public static ILog GetTextFileLog(string name, Exception exception)
        {
            return new TextFileLog(Path.Combine(LogPath, "LogCollectorError.txt"), name, exception);
        }
    }

    /// <summary>
    /// Writes every Windows event log into &lt;log name&gt;.txt of the log folder.
    /// </summary>
    public class EventViewerLog : ILog
    {
        private readonly string _logPath;

        public EventViewerLog(string logPath)
        {
            _logPath = logPath;
        }

        public event ReportStatusHandler ReportStatus;

        public void Write()
        {
            Directory.CreateDirectory(_logPath);
            var eventLogs = EventLog.GetEventLogs();
            for (var index = 0; index < eventLogs.Length; index++)
            {
                var eventLog = eventLogs[index];
                OnReportStatus("Writing event log " + eventLog.Log, 100 * index / eventLogs.Length);
                var text = new StringBuilder();
                foreach (EventLogEntry entry in eventLog.Entries)
                {
                    text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0:s}\t{1}\t{2}\t{3}\t{4}", entry.TimeGenerated, entry.EntryType, entry.Source, entry.InstanceId, entry.Message));
                }

                File.WriteAllText(Path.Combine(_logPath, eventLog.Log + ".txt"), text.ToString());
            }

            OnReportStatus("Event logs written", 100);
        }

        private void OnReportStatus(string text, int progress)
        {
            ReportStatus?.Invoke(text, progress);
        }
    }

    /// <summary>
    /// Appends an error of the collector to LogCollectorError.txt.
    /// </summary>
    public class TextFileLog : ILog
    {
        private readonly string _path;
        private readonly string _name;
        private readonly Exception _exception;

        public TextFileLog(string path, string name, Exception exception)
        {
            _path = path;
            _name = name;
            _exception = exception;
        }

        public event ReportStatusHandler ReportStatus;

        public void Write()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.AppendAllText(_path, string.Format(CultureInfo.InvariantCulture, "{0:s} {1}: {2}{3}", DateTime.Now, _name, _exception, Environment.NewLine));
            ReportStatus?.Invoke(_name, 100);
        }
    }
}
