/*
 * Switches logging on or off in a log4j properties file by rewriting its log4j.rootLogger line to
 * one of two fixed strings. It reports the current state by comparing that line to the "on"
 * string. When the file is missing, switching does nothing and the state reads as off.
 */
using System.Collections.Generic;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    public class GradeXLogLevel : IGradeXLogLevel, ILogTechTool
    {
        private readonly ICollectorIO _collectorIo;
        private readonly string _logPath;
        private readonly string _logOn;
        private readonly string _logOff;

        public GradeXLogLevel(ICollectorIO collectorIo, string logPath)
        {
            this._collectorIo = collectorIo;
            this._logPath = logPath;
            this._logOn = $"log4j.rootLogger=info,default,file";
            this._logOff = $"log4j.rootLogger=info";

        }

        public void EnableLog(string traceLevel)
        {
            EnableLog();
        }

        public void EnableLog()
        {
            ExecuteLog(true);
        }

        public void DisableLog()
        {
            ExecuteLog(false);
        }

        /// <summary>
        /// Only the first line containing the key counts, with spaces removed before comparing, so
        /// "log4j.rootLogger = info, default, file" reads as on. A line with extra appenders, or a
        /// commented-out key line that comes first, reads as off.
        /// </summary>
        public bool IsLogOn()
        {
            if (!_collectorIo.CheckFileExists(_logPath))
            {
                return false;
            }

            using (var sr = new StreamReader(_logPath))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("log4j.rootLogger"))
                    {
                        return line.Replace(" ", "").Equals(_logOn);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Every line containing the key is replaced, unlike IsLogOn, which stops at the first. The
        /// reader is closed before the write so the file is no longer held open, and an empty file
        /// is left untouched.
        /// </summary>
        private void ExecuteLog(bool log)
        {
            if (!_collectorIo.CheckFileExists(_logPath))
            {
                return;
            }

            var fileLines = new List<string>();
            using (var sr = new StreamReader(this._logPath))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Contains("log4j.rootLogger"))
                    {
                        fileLines.Add(log ? this._logOn : this._logOff);
                    }
                    else
                    {
                        fileLines.Add(line);
                    }
                }
            }
            if (fileLines.Count > 0)
            {
                _collectorIo.WriteAllLines(this._logPath, fileLines.ToArray());
            }
        }
    }
}
