/*
 * Exposes the removal manager to the view together with a settable full-mode flag.
 */
namespace SeldeVan.TechTool2.TTRemoval.ViewModels
{
    using Managers;

    public interface IUninstallerViewModel
    {
        #region Properties
        ITTRemovalManager TTRemovalManager { get; }

        bool IsFullMode { get; set; }
        #endregion
    }
}
