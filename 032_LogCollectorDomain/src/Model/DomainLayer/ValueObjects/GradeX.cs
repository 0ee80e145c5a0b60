/*
 * Creates the shared log folder, then copies from the given folder into it, passing true and the
 * GradeX log name to CopyDirectory.
 */
using System;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class GradeX : LogCollector
    {
        private readonly string _techToolPath;
        private readonly string _gradeXLogName;

        public GradeX(ICollectorIO collectorIo, string techToolPath, string gradeXLogName)
        {
            _gradeXLogName = gradeXLogName;
            _techToolPath = techToolPath;
            CollectorIo = collectorIo;

        }

        public override void Execute()
        {
            ValidateAttributes();
            CreateDirectory();
            // Unlike most collectors here, this does not check that the source folder exists, so
            // that case is left to CopyDirectory.
            CollectorIo.CopyDirectory(_techToolPath, LogPath, true, _gradeXLogName);
        }

        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(_techToolPath) || string.IsNullOrEmpty(_gradeXLogName))
            {
                throw new ArgumentNullException("Attributes cant be empty");
            }
        }
    }
}
