/*
 * Abstracts file-existence checks so the version provider can run with a substitute
 * implementation.
 */
namespace SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Wrapper
{
    public interface IFileWrapper
    {
        bool Exists(string path);
    }
}
