/*
 * Finds an embedded resource in this class's assembly whose name ends with the given file name,
 * ignoring case, and returns its stream, or null when none match.
 */
using System;
using System.IO;
using System.Linq;

namespace SeldeVan.Waf.Common.ErrorHandling.Common
{
    internal class ResourceManager
    {
        internal Stream GetResourceStream(string filename)
        {
            return GetType().Assembly.GetManifestResourceNames()
                .Where(resourceNames => resourceNames.ToLower().EndsWith(filename.ToLower()))
                .Select(resourceNames => GetType().Assembly.GetManifestResourceStream(resourceNames))
                .FirstOrDefault();
        }
    }
}
