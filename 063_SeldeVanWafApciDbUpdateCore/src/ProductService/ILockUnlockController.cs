/*
 * AcquireLock takes a forced flag and reports whether it succeeded; Release frees the lock.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService
{
    internal interface ILockUnlockController
    {
        bool AcquireLock(bool forced);
        void Release();
    }
}
