/*
 * Builds managers into a given IManagerCollection, given whether the engine is initialized.
 */
namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IManagerFactory
    {
        void Build(IManagerCollection managers, bool engineInitialized);
    }
}
