using System;
using System.IO;

namespace LogCollectorDomain.Model.DomainLayer.Infrastructure
{
    /// <summary>
    /// File system access of the log collector.
    /// </summary>
    public interface ICollectorIO
    {
        bool CheckFileExists(string path);

        bool CheckFolderExists(string path);

        void Copy(string sourceFileName, string destFileName, bool overwrite);

        /// <summary>
        /// Copies the files of a folder whose names end with <paramref name="fileNameEnd"/> (all files when empty),
        /// with its subfolders when <paramref name="recursive"/> is set.
        /// </summary>
        void CopyDirectory(string sourcePath, string destinationPath, bool recursive, string fileNameEnd);

        void CreateDirectory(string path);

        void CreateBkpFiles(string path, string extension);

        void DeleteDirectory(string path);

        void DeleteFile(string path);

        string[] GetDirectories(string path);

        string[] GetFiles(string path);

        FileInfo[] GetFiles(string path, string searchPattern);

        DateTime GetLastWriteTimeUtc(string path);

        string ReadAllText(string path);

        void WriteAllText(string path, string contents);

        void WriteAllLines(string path, string[] contents);

        /// <summary>
        /// Zips the content of <paramref name="path"/> into <paramref name="path"/>\<paramref name="component"/>.zip.
        /// </summary>
        void Compress(string path, string component);
    }
}
