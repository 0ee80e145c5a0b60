/*
 * Copies a single Fido log file into the FidoClup subfolder of the shared log folder, keeping its
 * file name and overwriting an existing copy. It does this only when both the application folder
 * and the file exist.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class Fido : LogCollector
    {
        /// <summary>
        /// This class uses its own field rather than the base CollectorIo, and it never calls
        /// CreateDirectory, which reads the base field.
        /// </summary>
        private readonly ICollectorIO _collectorIo;
        private readonly string _fidoLog;

        public Fido(ICollectorIO collectorIo, string applicationLogPath, string fidoLog)
        {
            _fidoLog = fidoLog;
            _collectorIo = collectorIo;
            ApplicationLogPath = applicationLogPath;
        }

        public override void Execute()
        {
            ValidateAttributes();
            if (_collectorIo.CheckFolderExists(ApplicationLogPath) && _collectorIo.CheckFileExists(_fidoLog))
            {
                var destpath = Path.Combine(Path.Combine(LogPath,"FidoClup"), Path.GetFileName(_fidoLog));
                _collectorIo.Copy(_fidoLog, destpath, true);
            }
        }

        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(ApplicationLogPath) || string.IsNullOrEmpty(_fidoLog))
            {
                throw new ArgumentNullException("Attributes cant be null");
            }
        }
    }
}
