using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    /// <summary>
    /// File system access of the log collector (created through Singleton&lt;CollectorIO&gt;).
    /// </summary>
    public class CollectorIO : ICollectorIO
    {
        private CollectorIO()
        {
        }

        public bool CheckFileExists(string path)
        {
            return File.Exists(path);
        }

        public bool CheckFolderExists(string path)
        {
            return Directory.Exists(path);
        }

        public void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            var destinationFolder = Path.GetDirectoryName(destFileName);
            if (!string.IsNullOrEmpty(destinationFolder))
            {
                Directory.CreateDirectory(destinationFolder);
            }

            File.Copy(sourceFileName, destFileName, overwrite);
        }

        public void CopyDirectory(string sourcePath, string destinationPath, bool recursive, string fileNameEnd)
        {
            var source = new DirectoryInfo(sourcePath);
            foreach (var file in source.GetFiles())
            {
                if (string.IsNullOrEmpty(fileNameEnd) || file.Name.EndsWith(fileNameEnd, StringComparison.OrdinalIgnoreCase))
                {
                    Copy(file.FullName, Path.Combine(destinationPath, file.Name), true);
                }
            }

            if (!recursive)
            {
                return;
            }

            foreach (var directory in source.GetDirectories())
            {
                CopyDirectory(directory.FullName, Path.Combine(destinationPath, directory.Name), true, fileNameEnd);
            }
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public void CreateBkpFiles(string path, string extension)
        {
            if (File.Exists(path))
            {
                File.Copy(path, path + extension, true);
            }
        }

        public void DeleteDirectory(string path)
        {
            Directory.Delete(path, true);
        }

        public void DeleteFile(string path)
        {
            File.Delete(path);
        }

        public string[] GetDirectories(string path)
        {
            return Directory.GetDirectories(path);
        }

        public string[] GetFiles(string path)
        {
            return Directory.GetFiles(path);
        }

        public FileInfo[] GetFiles(string path, string searchPattern)
        {
            return new DirectoryInfo(path).GetFiles(searchPattern);
        }

        public DateTime GetLastWriteTimeUtc(string path)
        {
            return File.GetLastWriteTimeUtc(path);
        }

        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }

        public void WriteAllText(string path, string contents)
        {
            File.WriteAllText(path, contents);
        }

        public void WriteAllLines(string path, string[] contents)
        {
            File.WriteAllLines(path, contents);
        }

        public void Compress(string path, string component)
        {
            var zipFile = Path.Combine(path, component + ".zip");
            var entries = new List<KeyValuePair<string, string>>();
            AddZipEntries(new DirectoryInfo(path), string.Empty, entries);

            using (var archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                foreach (var entry in entries)
                {
                    archive.CreateEntryFromFile(entry.Value, entry.Key);
                }
            }
        }

        private static void AddZipEntries(DirectoryInfo directory, string prefix, List<KeyValuePair<string, string>> entries)
        {
            foreach (var file in directory.GetFiles().Where(file => !file.Extension.Equals(".zip", StringComparison.OrdinalIgnoreCase)))
            {
                entries.Add(new KeyValuePair<string, string>(prefix + file.Name, file.FullName));
            }

            foreach (var subDirectory in directory.GetDirectories())
            {
                AddZipEntries(subDirectory, prefix + subDirectory.Name + "/", entries);
            }
        }
    }
}
