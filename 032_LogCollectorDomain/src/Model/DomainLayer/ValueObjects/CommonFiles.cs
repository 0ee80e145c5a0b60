/*
 * Copies a whole folder into the shared log folder. It goes under "Common" when the folder is
 * named Tech Tool in any spacing or case, and otherwise under its own name.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class CommonFiles : LogCollector
    {
        private readonly ICollectorIO _collectorIo;

        public CommonFiles(ICollectorIO collectorIo, string commonFilesTechTool)

        {
            _collectorIo = collectorIo;
            ApplicationLogPath = commonFilesTechTool;
        }

        public override void Execute()
        {
            ValidateAttributes();
            if (_collectorIo.CheckFolderExists(ApplicationLogPath))
            {
                var folderName = Path.GetFileName(ApplicationLogPath);

                // E.g. "Tech Tool" and "TECHTOOL" both reduce to "techtool"; a path ending in a
                // separator gives an empty name, and combining LogPath with that yields LogPath
                // itself.
                if (folderName.Replace(" ", string.Empty).ToLower() == "techtool")
                {
                    _collectorIo.CopyDirectory(ApplicationLogPath, Path.Combine(LogPath, "Common"), true, null);
                }
                else
                {
                    _collectorIo.CopyDirectory(ApplicationLogPath, Path.Combine(LogPath, folderName), true, null);
                }
                    
            }
        }

        protected override void ValidateAttributes()
        {
            if (string.IsNullOrEmpty(ApplicationLogPath))
            {
                throw new ArgumentNullException();
            }
        }
    }
}
