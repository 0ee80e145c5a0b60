/*
 * Wraps the two file operations, reading a file's text and getting the temp path, behind an
 * interface that can be swapped.
 */
namespace SeldeVan.Installer.Bootstrapper.WindowsServiceOperation
{
    public interface  IFileSystem
    {
        string ReadAllText(string path);
        string GetTempPath();
    }
}
