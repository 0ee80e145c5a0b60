namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService
{
    internal interface ILockUnlockController
    {
        bool AquireLock(bool forced);
        void Release();
    }
}
