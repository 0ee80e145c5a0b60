using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Product
{
    /// <summary>
    /// Repository for accessing product databases.
    /// </summary>
    public interface IProductDataRepository
    {
        /// <summary>
        /// Gets the production database.
        /// </summary>
        /// <returns></returns>
        IProductData GetProductionDatabase();

        /// <summary>
        /// Gets the intermediate database.
        /// </summary>
        /// <returns></returns>
        IProductData GetIntermediateDatabase();

        /// <summary>
        /// Gets the ready ready database.
        /// </summary>
        /// <returns></returns>
        IProductData GetReadyForSwapDatabase();
    }
}
