using System.IO;
using SeldeVan.Installer.Bootstrapper.WindowsServiceOperation;

namespace SeldeVan.Installer.HelperClasses
{
    #region Using
    /// <summary>
    /// Helper wrapper class used in client id retrival.
    /// </summary>
    #endregion
    public class FileSystem : IFileSystem
    {
        /// <summary>
        /// Reads all the text in the file.
        /// </summary>
        /// <param name="path">Path of the file to be read</param>
        /// <returns>Returns the text inside the file</returns>
        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }
      
        /// <summary>
        /// Returns the temp path on the machine.
        /// </summary>
        /// <returns>Returns the temp path.</returns>
        public string GetTempPath()
        {
            return System.IO.Path.GetTempPath(); 
        }
    }
}
