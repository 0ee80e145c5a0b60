namespace SeldeVan.TechTool2.TTRemoval.ViewModels
{
    using Managers;

    /// <summary>
    /// View model of TTRemovalView: the removal manager; full mode (the administrator's) lets the user pick the operations.
    /// </summary>
    public class UninstallerViewModel : IUninstallerViewModel
    {
        public UninstallerViewModel(ITTRemovalManager ttRemovalManager)
        {
            TTRemovalManager = ttRemovalManager;
        }

        public ITTRemovalManager TTRemovalManager { get; private set; }

        public bool IsFullMode
        {
            get { return TTRemovalManager.IsFullMode; }
            set { TTRemovalManager.IsFullMode = value; }
        }
    }
}
