/*
 * Creates the shared log folder, then copies the application folder into its FidoClup subfolder,
 * passing true and ".log" to CopyDirectory.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class ClupAgent : LogCollector
    {
        public ClupAgent(ICollectorIO collectorIo, string applicationLogPath)
        {
            CollectorIo = collectorIo;
            ApplicationLogPath = applicationLogPath;
        }

        public override void Execute()
        {
            ValidateAttributes();
            CreateDirectory();
            // A missing source folder is skipped without error; only an empty or null path throws.
            if (CollectorIo.CheckFolderExists(ApplicationLogPath))
            {
                CollectorIo.CopyDirectory(ApplicationLogPath,
                Path.Combine(LogPath, "FidoClup"), true, ".log");
            }
        }
        
        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(ApplicationLogPath))
            {
                throw new ArgumentNullException("applicationLogPath cant be null");
            }
        }
    }
}
