namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.IO;

    /// <summary>
    /// Defines Helper methods for I/O operations
    /// </summary>
    public sealed class IoHelper
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="IoHelper"/> class from being created.
        /// </summary>
        private IoHelper()
        {
        }
        /// <summary>
        /// Removes the trailing directory separator character
        /// </summary>
        /// <param name="path">Path to process</param>
        /// <returns>Path with directory separator character removed at the end</returns>
        public static string RemoveTrailingDirectorySeparatorChar(string path)
        {
            bool rootFolderEndsWithDirectorySeparatorChar = false;
            return RemoveTrailingDirectorySeparatorChar(path, rootFolderEndsWithDirectorySeparatorChar);
        }

        /// <summary>
        /// Removes the trailing directory separator character
        /// </summary>
        /// <param name="path">Path to process</param>
        /// <param name="rootFolderEndsWithDirectorySeparatorChar">Indicates if the root folder should end with a directory separator character</param>
        /// <returns>Path with directory separator character removed at the end</returns>
        public static string RemoveTrailingDirectorySeparatorChar(string path, bool rootFolderEndsWithDirectorySeparatorChar)
        {
            if (StringHelper.IsNullOrEmpty(path))
            {
                return String.Empty;
            }

            path = path.Trim();

            if (StringHelper.IsNullOrEmpty(path))
            {
                return String.Empty;
            }

            if (!path.EndsWith(StringHelper.CString(System.IO.Path.DirectorySeparatorChar)) &&
                !path.EndsWith(StringHelper.CString(System.IO.Path.AltDirectorySeparatorChar)))
            {
                return path;
            }

            if (rootFolderEndsWithDirectorySeparatorChar &&
                (path.Length == StringHelper.GetLength(System.IO.Path.GetPathRoot(path))))
            {
                return path;
            }

            return path.Substring(0, path.Length - 1);
        }

        /// <summary>
        /// Adds trailing directory separator character
        /// </summary>
        /// <param name="path">Path to process</param>
        /// <returns>Path with directory separator character added at the end</returns>
        public static string AddTrailingDirectorySeparatorChar(string path)
        {
            if (StringHelper.IsNullOrEmpty(path))
            {
                return String.Empty;
            }

            path = path.Trim();

            if (StringHelper.IsNullOrEmpty(path))
            {
                return String.Empty;
            }

            if (path.EndsWith(StringHelper.CString(System.IO.Path.DirectorySeparatorChar)) ||
                path.EndsWith(StringHelper.CString(System.IO.Path.AltDirectorySeparatorChar)))
            {
                return path;
            }

            if (path.Length == StringHelper.GetLength(System.IO.Path.GetPathRoot(path)))
            {
                // in this case, it is a root folder, so don't add trailing DirectorySeparatorChar
                return path;
            }
            return path + System.IO.Path.DirectorySeparatorChar;
        }
    }
}
