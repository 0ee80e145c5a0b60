/*
 * Gathers installer logs into the Installer subfolder of the shared log folder. A source path
 * containing "techtool" in any case is copied whole with a ".log" argument. Any other source is
 * scanned by file pattern, and only files under a size cap that were created within the last two
 * months are copied, overwriting earlier copies.
 */
using System;
using System.IO;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class TechToolInstaller : LogCollector
    {
        private readonly string InstallerLogPath = Path.Combine(LogPath, "Installer");

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="collectorIo"></param>
        /// <param name="applicationLogPath"></param>

        public TechToolInstaller(ICollectorIO collectorIo, string applicationLogPath)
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
            if (CollectorIo.CheckFolderExists(ApplicationLogPath))
            {
                // The match ignores case but not spaces, so "...\TechTool\..." takes this branch
                // while "...\Tech Tool\..." does not.
                if (ApplicationLogPath.ToLower().Contains("techtool"))
                {
                    CollectorIo.CopyDirectory(ApplicationLogPath, InstallerLogPath, true, ".log");
                }
                else
                {
                    // Installer logs may be up to 30 MB; the other patterns are capped at 5 MB.
                    CopyFilteredFiles("Tech_Tool_Installer_*", 30);
                    CopyFilteredFiles("clientid.txt", 5);
                    CopyFilteredFiles("TechTool*.xml", 5);
                    CopyFilteredFiles("MSI*.LOG", 5);
                    CopyFilteredFiles("MsiInv.txt", 5);
                }
            }
        }

        private void CopyFilteredFiles(string filter, int maxMegabytes)
        {
            // Checks the disk directly with Directory.Exists rather than through CollectorIo
            // before creating the subfolder.
            if (!Directory.Exists(InstallerLogPath))
            {
                CollectorIo.CreateDirectory(InstallerLogPath);
            }

            FileInfo[] files = CollectorIo.GetFiles(ApplicationLogPath, filter);
            foreach (var fileInfo in files)
            {
                // Zero disables the cap; otherwise the size must be strictly below it, e.g. 5
                // gives 5 × 1048576 = 5242880 bytes, so a file of exactly that size is skipped.
                bool lengthOk = maxMegabytes == 0 || fileInfo.Length < maxMegabytes * 1048576; // Mb.
                if (lengthOk)
                {
                    // Compares the file's local creation time with the local time now minus two
                    // months.
                    bool timeOk = fileInfo.CreationTime > DateTime.Now.AddMonths(-2);
                    if (timeOk)
                    {
                        CollectorIo.Copy(fileInfo.FullName, string.Format(@"{0}\{1}", InstallerLogPath, fileInfo.Name), true);
                    }
                }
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
