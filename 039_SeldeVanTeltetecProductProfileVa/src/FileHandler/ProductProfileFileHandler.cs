/*
 * Downloads the archive that a feed item links to and extracts it beside itself. It then deletes
 * the archive and checks the extracted files against the item's CheckSum attribute through the
 * injected checksum handler. The directory passed for checksumming is the archive path with the
 * ZipFile setting's name removed.
 */
using System.IO;
using System.IO.Compression;

namespace SeldeVan.Teltetec.ProductProfileValidater.FileHandler
{
    public class ProductProfileFileHandler : IProductProfileFileHandler
    {
        private ICheckSumHandler CheckSumHandler { get; }

        public ProductProfileFileHandler(ICheckSumHandler checkSumHandler)
        {
            CheckSumHandler = checkSumHandler;
        }

        public bool DownloadFile(System.ServiceModel.Syndication.SyndicationItem item, string destination)
        {
            using (System.Net.WebClient fileDownload = new System.Net.WebClient())
            {
                // Only the first link is used, and an item with no links throws
                // ArgumentOutOfRangeException.
                fileDownload.DownloadFile(item.Links[0].Uri, destination);
            }

            Unpack(destination);

            // Removing the ZipFile name turns C:\P\ProductProfile.zip into C:\P\, the directory
            // the files were extracted into. An item without a CheckSum attribute throws
            // KeyNotFoundException here.
            return ValidateFile(destination.Replace(Properties.Settings.Default.ZipFile, ""), item.AttributeExtensions[new System.Xml.XmlQualifiedName("CheckSum", "")]);
        }

        private void Unpack(string destination)
        {
            string directory = Path.GetFullPath(new FileInfo(destination).DirectoryName);
            using (ZipArchive archive = ZipFile.OpenRead(destination))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(directory, entry.FullName));
                    // Each entry's resolved path must lie under the archive's directory. Adding
                    // the trailing separator means that C:\P2\x is rejected when the directory is
                    // C:\P.
                    if (!target.StartsWith(directory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, System.StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Extracting Zip entry would have resulted in a file outside the specified destination directory.");
                    }
                    // An entry with an empty Name is a directory entry, so it is created and
                    // skipped.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // Existing files with the same name are overwritten.
                    entry.ExtractToFile(target, true);
                }
            }
            // The archive is deleted only after every entry has been extracted, so an exception
            // leaves it in place.
            File.Delete(destination);
        }

        public bool ValidateFile(string path, string checksum)
        {
            return (CheckSumHandler.ValidateChecksum(path, checksum));
        }

        public bool FileExist(string filePath)
        {
            return File.Exists(filePath);
        }
    }
}
