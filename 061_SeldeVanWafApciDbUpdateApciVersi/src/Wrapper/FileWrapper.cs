/*
 * Checks whether a file exists by calling File.Exists.
 */
using System.IO;

namespace SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Wrapper
{
    internal class FileWrapper : IFileWrapper
    {
        public bool Exists(string path)
        {
            return File.Exists(path);
        }
    }
}
