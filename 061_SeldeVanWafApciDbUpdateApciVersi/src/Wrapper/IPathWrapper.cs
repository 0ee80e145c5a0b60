/*
 * Abstracts path joining so the version provider can run with a substitute implementation.
 */
namespace SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Wrapper
{
    public interface IPathWrapper
    {
        string Combine(string path1, string path2);
    }
}
