namespace SeldeVan.Waf.ApciDbUpdate.Core.Product
{
    /// <summary>
    /// Used to control application product lock.
    /// </summary>
    public interface IProductDataLockFactory
    {
        /// <summary>
        /// Acquires the lock.
        /// </summary>
        /// <returns></returns>
        IProductDataLock AcquireLock();
    }
}
