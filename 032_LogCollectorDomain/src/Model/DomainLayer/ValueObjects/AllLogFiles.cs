/*
 * Empties the shared log folder. It deletes every file there except the service configuration
 * file, zip files and files named LogCollectorError.txt, then deletes every subdirectory.
 */
using System;
using System.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class AllLogFiles : LogCollector
    {
        private readonly string _serviceConfigXml;

        public AllLogFiles(ICollectorIO collectorIo, string serviceConfigXml)
        {
            CollectorIo = collectorIo;
            _serviceConfigXml = serviceConfigXml;
        }

        public override void Execute()
        {
            // Validation runs first, so an empty or null _serviceConfigXml throws before anything
            // is deleted.
            ValidateAttributes();
            if (CollectorIo.CheckFolderExists(LogPath))
            {
                // A file is kept when its path equals _serviceConfigXml exactly, or when it
                // contains ".zip" anywhere in the string, not only as the extension.
                var files = CollectorIo.GetFiles(LogPath).Where(sFile => !sFile.Equals(_serviceConfigXml)).Where(sFile => !sFile.Contains(".zip"));
                foreach (var file in files)
                {
                    if (!file.Contains("LogCollectorError.txt"))
                    {
                        CollectorIo.DeleteFile(file);
                    }
                }

                var directories = CollectorIo.GetDirectories(LogPath);
                foreach (var directory in directories)
                {
                    CollectorIo.DeleteDirectory(directory);
                }
            }
        }

        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(_serviceConfigXml))
            {
                throw new ArgumentNullException();
            }
        }
    }
}
