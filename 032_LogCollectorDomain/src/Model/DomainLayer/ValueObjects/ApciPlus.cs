/*
 * Copies one log file into the shared log folder, but only when the destination copy is missing or
 * older than the source by UTC last-write time. The source is ApplicationLogPath, and the
 * destination name is the file name of _apciPlusLog. Both the product service folder and the log
 * folder must exist.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class ApciPlus : LogCollector
    {
        private readonly string _productServicePath;
        private readonly string _apciPlusLog;

        public ApciPlus(ICollectorIO collectorIo, string productServicePath, string apciPlusLog, string apciPlusLogPath)
        {
            CollectorIo = collectorIo;
            _productServicePath = productServicePath;
            _apciPlusLog = apciPlusLog;
            ApplicationLogPath = apciPlusLogPath;
        }

        public override void Execute()
        {
            ValidateAttributes();
            CreateDirectory();
            if (CollectorIo.CheckFolderExists(_productServicePath) && CollectorIo.CheckFolderExists(LogPath))
            {
                // Only the file-name part of _apciPlusLog is used, so "sub\a.log" is saved as
                // LogPath\a.log.
                var destpath = Path.Combine(LogPath, Path.GetFileName(_apciPlusLog));

                if (CollectorIo.CheckFileExists(ApplicationLogPath))
                {
                    // A missing destination gets DateTime.MinValue, so any real source time is
                    // newer and the copy happens; an equal time skips the copy.
                    var logdestdatetime = CollectorIo.CheckFileExists(destpath) ? CollectorIo.GetLastWriteTimeUtc(destpath) : DateTime.MinValue;
                    var sourceLogDateTime = CollectorIo.GetLastWriteTimeUtc(ApplicationLogPath);

                    if (logdestdatetime < sourceLogDateTime)
                    {
                        CollectorIo.Copy(ApplicationLogPath, destpath, true);
                    }
                }
            }
        }

        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(_productServicePath) || string.IsNullOrEmpty(_apciPlusLog) || string.IsNullOrEmpty(ApplicationLogPath))
            {
                throw new ArgumentNullException("Attributes cant be empty");
            }
        }
    }
}
