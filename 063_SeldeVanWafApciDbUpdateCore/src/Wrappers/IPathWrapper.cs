namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// Wraps the System.IO.Path class.
    /// </summary>
    public interface IPathWrapper
    {
        /// <summary>
        /// Gets a DirectoryInfo object instance from a path string.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        string GetDirectoryName(string path);

        /// <summary>
        /// Combines two path strings into one.
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        string Combine(string path1, string path2);
    }
}
