/*
 * Checks whether TT removal is needed and runs it on request.
 */
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface ITTRemovalManager : IManager
    {
        bool IsTTRemovalNeeded();

        void RunTTRemoval();
    }
}
