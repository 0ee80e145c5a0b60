using System.IO;
using System.IO.Compression;

namespace SeldeVan.TechTool2.InstallationCheck.Managers.Helpers
{
    /// <summary>
    /// Zips the collected installation logs and unpacks the installer's zipped logs.
    /// </summary>
    public class ZipHelper
    {
        /// <summary>
        /// Zips the folder <paramref name="sourceFolder"/> into <paramref name="destination"/>.zip (replaced when present).
        /// </summary>
        public void CreateZip(string sourceFolder, string destination)
        {
            var zipFile = destination + ".zip";
            if (File.Exists(zipFile))
            {
                File.Delete(zipFile);
            }

            ZipFile.CreateFromDirectory(sourceFolder, zipFile);
        }

        /// <summary>
        /// Unpacks every file of <paramref name="zipFile"/> into <paramref name="destinationFolder"/>, replacing files of the same name.
        /// </summary>
        public void ExtractFiles(string zipFile, string destinationFolder)
        {
            using (var archive = ZipFile.OpenRead(zipFile))
            {
                foreach (var entry in archive.Entries)
                {
                    if (!string.IsNullOrEmpty(entry.Name))
                    {
                        entry.ExtractToFile(Path.Combine(destinationFolder, entry.Name), true);
                    }
                }
            }
        }
    }
}
