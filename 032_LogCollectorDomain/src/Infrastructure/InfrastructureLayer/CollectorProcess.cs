using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    /// <summary>
    /// A program of the Tech Tool, found by its process name.
    /// </summary>
    public class CollectorProcess : ICollectorProcess
    {
        private readonly string _processName;
        private readonly string _executablePath;

        public CollectorProcess(string processName)
        {
            _processName = processName;
        }

        public CollectorProcess(string executable, string directory)
        {
            _executablePath = Path.Combine(directory, executable);
            _processName = Path.GetFileNameWithoutExtension(executable);
        }

        /// <summary>
        /// Starts the program with the rights of a basic user (runas /trustlevel), also from an elevated process.
        /// </summary>
        public void StartNonAdmin(string arguments)
        {
            var commandLine = string.Format("\"{0}\" {1}", _executablePath, arguments).Trim();
            var startInfo = new ProcessStartInfo("runas", string.Format("/trustlevel:0x20000 \"{0}\"", commandLine.Replace("\"", "\\\"")))
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = Path.GetDirectoryName(_executablePath)
            };
            Process.Start(startInfo);
        }

        public bool WaitForExit(TimeSpan timeout)
        {
            var end = DateTime.Now + timeout;
            foreach (var process in Process.GetProcessesByName(_processName))
            {
                var left = end - DateTime.Now;
                if (left < TimeSpan.Zero || !process.WaitForExit((int)left.TotalMilliseconds))
                {
                    return false;
                }
            }

            return true;
        }

        public void Kill()
        {
            foreach (var process in Process.GetProcessesByName(_processName).ToList())
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
