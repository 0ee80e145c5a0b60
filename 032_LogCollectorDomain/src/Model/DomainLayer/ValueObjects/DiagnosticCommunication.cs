using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class DiagnosticCommunication : LogCollector
    {
        private readonly ICollectorIO _collectorIo;
        private readonly string _fileName;
        private readonly string _diagnostiCommunicationLog;

        public DiagnosticCommunication(ICollectorIO collectorIo, string applicationLogPath, string fileName,string diagnostiCommunicationLog)
        {
            _collectorIo = collectorIo;
            ApplicationLogPath = applicationLogPath;
            _fileName = fileName;
            _diagnostiCommunicationLog = diagnostiCommunicationLog;
        }
        public override void Execute()
        {
            ValidateAttributes();
            if (_collectorIo.CheckFolderExists(ApplicationLogPath) && _collectorIo.CheckFileExists(_fileName))
            {
                var destpath = Path.Combine(LogPath, Path.GetFileName(_fileName));
                _collectorIo.Copy(_fileName, destpath, true);
            }
        }

        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(ApplicationLogPath) || string.IsNullOrEmpty(_fileName) || string.IsNullOrEmpty(_diagnostiCommunicationLog))
            {
                throw new ArgumentNullException();
            }
        }
    }
     
}
