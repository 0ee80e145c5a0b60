/*
 * Writes a snapshot of the machine's running processes to ProcessorTaskList.txt in the given log
 * folder. Each process other than those whose name contains a fixed string gets one line with its
 * name, ID, paged memory size and working set, padded into columns. Any existing file is deleted
 * and replaced, so the file only ever holds the latest snapshot.
 */
using System;
using LogCollectorDomain.Infrastructure.InfrastructureLayer;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Globalization;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class ProcessWriter : IProcessWriter
    {
        private readonly ICollectorIO _collectorIo;
        private readonly string _logPath;

        public ProcessWriter(ICollectorIO collectorIo, string logPath)
        {
            _collectorIo = collectorIo;
            _logPath = logPath;
        }

        public void WriteToFile()
        {
            var processlist = Process.GetProcesses();
            var processText = string.Empty;

            foreach (var process in processlist)
            {
                try
                {
                    // Processes whose name contains this fixed string are left out of the list.
                    if (!process.ProcessName.Contains("SeldeVan.TechTool2.LogCollector"))
                    {
                        // Pads each field to a fixed width, 42 characters for the name, 12 for the
                        // ID and 15 for the paged memory size: "svchost" (7 characters) gets 35
                        // spaces. Math.Max keeps longer values from producing a negative padding
                        // count.
                        processText += "Process Name:" + process.ProcessName + new string(' ', Math.Max(0, 42 - process.ProcessName.Length))
                                       + "ID:" + process.Id + new string(' ', Math.Max(0, 12 - process.Id.ToString(CultureInfo.InvariantCulture).Length))
                                       + "PagedMemorySize64:" + process.PagedMemorySize64 + new string(' ', Math.Max(0, 15 - process.PagedMemorySize64.ToString(CultureInfo.InvariantCulture).Length))
                                       + "WorkingSet64:" + process.WorkingSet64 + Environment.NewLine;
                    }
                }
                catch (InvalidOperationException)
                {
                    // The process exited while it was being listed.
                }
            }

            // The file is deleted before writing, so the old snapshot never survives.
            if (_collectorIo.CheckFileExists(Path.Combine(_logPath,"ProcessorTaskList.txt")))
            {
                _collectorIo.DeleteFile(Path.Combine(_logPath, "ProcessorTaskList.txt"));
            }
            _collectorIo.WriteAllText(Path.Combine(_logPath, "ProcessorTaskList.txt"),processText);
        }
    }
}
