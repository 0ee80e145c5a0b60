using System;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService
{
    internal interface IProductServiceManager : IDisposable
    {
        /// <summary>
        /// Locks the product.
        /// </summary>
        /// <param name="msToLock">The Ms to lock.</param>
        /// <param name="msToWait">The Ms to wait.</param>
        /// <param name="forced">if set to <c>true</c> [forced].</param>
        /// <returns></returns>
        bool LockProduct(int msToLock, int msToWait, bool forced);

        /// <summary>
        /// Unlocks the product.
        /// </summary>
        /// <returns></returns>
        bool UnlockProduct();

        /// <summary>
        /// Gets the cached product information.
        /// </summary>
        /// <returns></returns>
        SeldeVan.Waf.ProductService.Services.Product GetCachedProductInformation();
    }
}
