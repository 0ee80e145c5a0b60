/*
 * Joins two paths with Path.Combine, the default implementation of IPathWrapper.
 */
using System.IO;

namespace SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Wrapper
{
    internal class PathWrapper : IPathWrapper
    {
        public string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }
}
