using System;
using System.IO;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// Wraps the System.IO.FileStream class.
    /// </summary>
    public interface IFileStreamWrapper: IDisposable
    {
        /// <summary>
        /// Gets System.IO.FileStream object instance.
        /// </summary>
        /// <returns>System.IO.FileStream</returns>
        FileStream GetFileStream();

        void CopyTo(Stream destination);
    }
}
