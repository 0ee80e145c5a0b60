/*
 * Expands $-prefixed special-folder markers in a path string and lists the files that match the
 * resulting pattern.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SeldeVan.Baf.Utility.Helpers
{
    public static class FileSystemExtensions
    {
        public static string ExpandSpecialFolders(this string path)
        {
            var result = path.ToLowerInvariant();

            // Longer names are replaced first, so a marker such as $programfilesx86 is not
            // consumed by the shorter $programfiles. Matching is case-insensitive only because the
            // whole path is lowercased first. A folder that GetFolderPath reports as an empty
            // string simply removes its marker.
            IEnumerable<Environment.SpecialFolder> folders = Enum.GetValues(typeof(Environment.SpecialFolder)).Cast<Environment.SpecialFolder>()
                .OrderByDescending(folder => folder.ToString().Length);

            foreach (var folder in folders)
            {
                var specialFolderMarker = "$" + folder.ToString().ToLowerInvariant();
                var specialFolderFullPath = Environment.GetFolderPath(folder);

                result = result.Replace(specialFolderMarker, specialFolderFullPath);
            }

            // The inserted folder paths are lowercased too, so the whole result comes back in
            // lower case.
            return result.ToLowerInvariant();
        }

        public static IEnumerable<string> FindFiles(this string pattern)
        {
            var expandedPattern = ExpandSpecialFolders(pattern);

            var directory = Path.GetDirectoryName(expandedPattern);
            var filePattern = Path.GetFileName(expandedPattern);

            // Searches only the top directory. A pattern without a folder or file part, or with a
            // missing folder, gives an empty array rather than an exception.
            if (string.IsNullOrEmpty(directory) || string.IsNullOrEmpty(filePattern) || !Directory.Exists(directory))
            {
                return new string[0];
            }

            return Directory.GetFiles(directory, filePattern);
        }
    }
}
