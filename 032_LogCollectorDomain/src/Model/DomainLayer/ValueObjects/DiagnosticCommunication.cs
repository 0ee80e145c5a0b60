/*
 * Copies one diagnostic communication file into the root of the shared log folder under its own
 * file name, overwriting any copy, when the application folder and the file both exist.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class DiagnosticCommunication : LogCollector
    {
        private readonly ICollectorIO _collectorIo;
        private readonly string _fileName;
        private readonly string _diagnosticCommunicationLog;

        public DiagnosticCommunication(ICollectorIO collectorIo, string applicationLogPath, string fileName,string diagnosticCommunicationLog)
        {
            _collectorIo = collectorIo;
            ApplicationLogPath = applicationLogPath;
            _fileName = fileName;
            _diagnosticCommunicationLog = diagnosticCommunicationLog;
        }
        public override void Execute()
        {
            ValidateAttributes();
            // The file is copied even if it lies outside ApplicationLogPath; the folder only has
            // to exist.
            if (_collectorIo.CheckFolderExists(ApplicationLogPath) && _collectorIo.CheckFileExists(_fileName))
            {
                var destpath = Path.Combine(LogPath, Path.GetFileName(_fileName));
                _collectorIo.Copy(_fileName, destpath, true);
            }
        }

        protected override void ValidateAttributes()
        {
            // Any empty or null value throws an ArgumentNullException without a message, before
            // any file check.
            if (string.IsNullOrEmpty(ApplicationLogPath) || string.IsNullOrEmpty(_fileName) || string.IsNullOrEmpty(_diagnosticCommunicationLog))
            {
                throw new ArgumentNullException();
            }
        }
    }
     
}
