namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// Wraps the System.IO.DirectoryInfo class.
    /// </summary>
    public interface IDirectoryInfoWrapper
    {
        /// <summary>
        /// Gets a string representing the directory's full path.
        /// </summary>
        /// <returns></returns>
        string FullName { get; set; }
    }
}
