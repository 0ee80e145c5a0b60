/*
 * 069's own: builds the error package the concern report attaches, a zip file in the temp folder
 * holding the product session log file and the Tech Tool log files (logPath, or when empty
 * CommonApplicationData\Tech Tool\Logs). Returns the package's path.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace SeldeVan.Waf.Utility.Tracing.ErrorPackage
{
    public class ErrorPackageManager
    {
        private readonly string productId;
        private readonly string clientId;
        private readonly string logPath;

        public ErrorPackageManager(string productId, string clientId, string logPath)
        {
            this.productId = productId;
            this.clientId = clientId;
            this.logPath = string.IsNullOrEmpty(logPath)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tech Tool", "Logs")
                : logPath;
        }

        public string CreateErrorPackage(string productSessionLogFile)
        {
            var name = $"ErrorPackage_{clientId}_{productId}_{DateTime.Now:yyyyMMdd_HHmmss}.zip";
            name = new string(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
            var packagePath = Path.Combine(Path.GetTempPath(), name);

            using (var package = ZipFile.Open(packagePath, ZipArchiveMode.Create))
            {
                if (!string.IsNullOrEmpty(productSessionLogFile) && File.Exists(productSessionLogFile))
                {
                    Add(package, productSessionLogFile, Path.GetFileName(productSessionLogFile));
                }
                if (Directory.Exists(logPath))
                {
                    foreach (var logFile in Directory.GetFiles(logPath))
                    {
                        Add(package, logFile, "Logs/" + Path.GetFileName(logFile));
                    }
                }
            }
            return packagePath;
        }

        // Log files are still open for writing by their loggers, so they are read with shared access.
        private static void Add(ZipArchive package, string file, string entryName)
        {
            using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var target = package.CreateEntry(entryName).Open())
            {
                source.CopyTo(target);
            }
        }
    }
}
