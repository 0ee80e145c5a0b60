/*
 * Creates the shared log folder, then copies the application folder into its InstalledVersions
 * subfolder, passing true and ".xml" to CopyDirectory.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class InstalledVersions : LogCollector
    {
        /// <summary>
        /// The static LogPath is set before any instance exists, so this initializer can use it;
        /// the value equals the destination that Execute builds inline.
        /// </summary>
        private readonly string InstallerLogPath = Path.Combine(LogPath, "InstalledVersions");

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="collectorIo"></param>
        /// <param name="applicationLogPath"></param>

        public InstalledVersions(ICollectorIO collectorIo, string applicationLogPath)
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
            // Nothing is copied when the source folder is missing, but the shared log folder has
            // already been created.
            if (CollectorIo.CheckFolderExists(ApplicationLogPath))
            {
                CollectorIo.CopyDirectory(ApplicationLogPath, Path.Combine(LogPath, "InstalledVersions"), true,
                        ".xml");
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
