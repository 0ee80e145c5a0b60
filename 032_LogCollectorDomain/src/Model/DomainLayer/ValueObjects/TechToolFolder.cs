/*
 * Creates the shared log folder, then copies the application folder straight into its root,
 * passing false and ".log" to CopyDirectory.
 */
using System;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class TechToolFolder : LogCollector
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="collectorIo"></param>
        /// <param name="applicationLogPath"></param>

        public TechToolFolder(ICollectorIO collectorIo, string applicationLogPath)
        {
            CollectorIo = collectorIo;
            ApplicationLogPath = applicationLogPath;
        }

        /// <summary>
        /// Execute.
        /// </summary>

        public override void Execute()
        {
            ValidateAttributes();
            CreateDirectory();
            // A missing source folder means no copy, but the log folder has already been created.
            if (CollectorIo.CheckFolderExists(ApplicationLogPath))
            {
                // This is the only collector here that passes false as the third argument; all the
                // others pass true.
                CollectorIo.CopyDirectory(ApplicationLogPath, LogPath, false, ".log");
            }
        }

        /// <summary>
        /// Validate attributes.
        /// </summary>

        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(ApplicationLogPath))
            {
                throw new ArgumentNullException("applicationLogPath cant be null");
            }
        }
    }
}
