using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Product
{
    /// <summary>
    /// Used to control application product lock.
    /// </summary>
    public interface IProductDataLock : IDisposable
    {
        /// <summary>
        /// Determines whether this instance is locked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </value>
        bool IsLocked { get; }

        /// <summary>
        /// Locks the specified forced.
        /// </summary>
        /// <param name="forced">if set to <c>true</c> [forced].</param>
        /// <returns></returns>
        bool Lock(bool forced);

        /// <summary>
        /// Releases this instance.
        /// </summary>
        void Release();
    }
}
