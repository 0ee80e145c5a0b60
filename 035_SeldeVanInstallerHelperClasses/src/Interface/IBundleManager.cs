/*
 * Exposes a FileInfo for bundle data alongside the IBundle model.
 */
using System.IO;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IBundleManager
    {
        FileInfo DataFile { get; }
        IBundle Data { get; }
    }
}
