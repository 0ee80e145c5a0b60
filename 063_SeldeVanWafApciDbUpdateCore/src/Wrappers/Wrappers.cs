using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// <see cref="IFileWrapper"/> over <see cref="File"/>.
    /// </summary>
    internal class FileWrapper : IFileWrapper
    {
        public bool Exists(string path)
        {
            return File.Exists(path);
        }

        public byte[] ReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        public void Delete(string path)
        {
            File.Delete(path);
        }

        public void Move(string sourceFileName, string destFileName)
        {
            File.Move(sourceFileName, destFileName);
        }

        public void Copy(string sourceFileName, string destFileName)
        {
            File.Copy(sourceFileName, destFileName);
        }

        public void Copy(string sourceFileName, string destFileName, bool overwrite)
        {
            File.Copy(sourceFileName, destFileName, overwrite);
        }

        public IFileStreamWrapper Create(string path)
        {
            return new FileStreamWrapper(File.Create(path));
        }

        public IFileStreamWrapper Open(string path, FileMode mode, FileAccess access)
        {
            return new FileStreamWrapper(File.Open(path, mode, access));
        }

        public IFileStreamWrapper Open(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return new FileStreamWrapper(File.Open(path, mode, access, share));
        }
    }

    /// <summary>
    /// <see cref="IFileStreamWrapper"/> over a <see cref="FileStream"/>.
    /// </summary>
    internal class FileStreamWrapper : IFileStreamWrapper
    {
        private readonly FileStream fileStream;

        public FileStreamWrapper(FileStream fileStream)
        {
            this.fileStream = fileStream;
        }

        public FileStream GetFileStream()
        {
            return this.fileStream;
        }

        public void CopyTo(Stream destination)
        {
            this.fileStream.CopyTo(destination);
        }

        public void Dispose()
        {
            this.fileStream.Dispose();
        }
    }

    /// <summary>
    /// <see cref="IPathWrapper"/> over <see cref="Path"/>.
    /// </summary>
    internal class PathWrapper : IPathWrapper
    {
        public string GetDirectoryName(string path)
        {
            return Path.GetDirectoryName(path);
        }

        public string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }

    /// <summary>
    /// <see cref="IDirectoryWrapper"/> over <see cref="Directory"/>.
    /// </summary>
    internal class DirectoryWrapper : IDirectoryWrapper
    {
        public bool Exists(string path)
        {
            return Directory.Exists(path);
        }

        public string[] GetFiles(string path)
        {
            return Directory.GetFiles(path);
        }

        public IDirectoryInfoWrapper CreateDirectory(string path)
        {
            return new DirectoryInfoWrapper { FullName = Directory.CreateDirectory(path).FullName };
        }
    }

    internal class DirectoryInfoWrapper : IDirectoryInfoWrapper
    {
        public string FullName { get; set; }
    }

    /// <summary>
    /// <see cref="IXmlSerializerWrapper"/> over an <see cref="XmlSerializer"/> for the schema's type.
    /// </summary>
    internal class XmlSerializerWrapper : IXmlSerializerWrapper
    {
        public void Serialize(Stream stream, object schema)
        {
            new XmlSerializer(schema.GetType()).Serialize(stream, schema);
        }
    }

    /// <summary>
    /// <see cref="IProcessWrapper"/> over <see cref="Process"/>: the first running process of that name, or null.
    /// </summary>
    public class ProcessWrapper : IProcessWrapper
    {
        public Process GetProcessesByName(string processName)
        {
            return Process.GetProcessesByName(processName).FirstOrDefault();
        }
    }
}
