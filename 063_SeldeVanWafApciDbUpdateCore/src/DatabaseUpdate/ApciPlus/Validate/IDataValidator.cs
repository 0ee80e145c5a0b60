using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Validate
{
    internal interface IDataValidator
    {
        /// <summary>
        /// Verifies the database integrity.
        /// </summary>
        /// <param name="productData">The product data.</param>
        /// <returns><c>true</c> if database is valid; otherwise, <c>false</c>.</returns>
        bool VerifyDatabaseIntegrity(IProductData productData);
    }
}
