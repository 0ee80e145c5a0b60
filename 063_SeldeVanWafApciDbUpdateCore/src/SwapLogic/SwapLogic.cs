using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles;
using SeldeVan.Waf.ApciDbUpdate.Core.ProductService;

namespace SeldeVan.Waf.ApciDbUpdate.Core.SwapLogic
{
    /// <summary>
    /// Swaps the database that is ready for swap into production while the product service has the APCI databases
    /// locked. A non-forced swap only runs while no product is selected.
    /// </summary>
    internal class SwapLogic : ISwapLogic
    {
        private readonly DatabaseGeneration databaseGeneration;
        private readonly IDatabaseFilesFacade databaseFilesFacade;
        private readonly ILockUnlockController lockUnlockController;
        private readonly IProductSelected productSelected;

        public SwapLogic(DatabaseGeneration databaseGeneration, IDatabaseFilesFacade databaseFilesFacade, ILockUnlockController lockUnlockController, IProductSelected productSelected)
        {
            this.databaseGeneration = databaseGeneration;
            this.databaseFilesFacade = databaseFilesFacade;
            this.lockUnlockController = lockUnlockController;
            this.productSelected = productSelected;
        }

        public bool CanRun(bool forced)
        {
            return forced || !this.productSelected.HasProductSelected();
        }

        public void DoSwap(bool forced)
        {
            Tracer.TraceVerboseEntered(forced);

            if (!this.lockUnlockController.AcquireLock(forced))
            {
                throw new SwapLogicCannotRunException(string.Format("{0} - the product service did not lock the databases.", this.databaseGeneration));
            }

            try
            {
                this.databaseFilesFacade.GetFilesManager(this.databaseGeneration).Swap();
            }
            finally
            {
                this.lockUnlockController.Release();
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
