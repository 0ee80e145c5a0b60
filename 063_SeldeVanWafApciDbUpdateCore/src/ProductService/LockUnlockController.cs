namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService {
    using Baf.Utility.Tracing;
    using SeldeVan.Waf.ApciDbUpdate.Core.Product;

    /// <summary>
    /// Mediator that aggregates calls for locking and unlocking the <see cref="ILockUnlockController"/> in a
    /// manner in which unlock calls and lock calls can be mixed without having to worry about performing locking 
    /// multiple times or unlocking without locking the <see cref="ILockUnlockController"/>.
    /// </summary>
    class LockUnlockController : ILockUnlockController {
        private readonly IProductDataLock productDataLock;
        private int numberOfLocks;

        /// <summary>
        /// Initializes a new instance of the <see cref="LockUnlockController"/> class. 
        /// </summary>
        /// <param name="productDataLock">The <see cref="IProductDataLock"/> used to lock and release
        /// functionality for the <see cref="LockUnlockController"/>.</param>
        public LockUnlockController(IProductDataLock productDataLock) {
            this.productDataLock = productDataLock;
        }

        /// <summary>
        /// Aquire lock for the <see cref="LockUnlockController"/> object.
        /// </summary>
        /// <param name="forced">True if force should be used when aquiring the lock, otherwise false.</param>
        /// <returns>True if the lock was successfully aquired, otherwise false.</returns>
        public bool AcquireLock(bool forced) {
            Tracer.TraceVerboseEntered();

            lock (this) {
                this.numberOfLocks++;
                if (this.numberOfLocks == 1) {
                    var lockResult = this.productDataLock.Lock(forced);
                    if (!lockResult) {
                        this.numberOfLocks--;   // Undo count from above when we failed to get lock...
                    }

                    Tracer.TraceVerboseLeaving();

                    return lockResult;
                }
            }

            Tracer.TraceVerboseLeaving();

            return true;   // Was already locked...
        }

        /// <summary>
        /// Release the <see cref="LockUnlockController"/> lock.
        /// </summary>
        public void Release() {
            Tracer.TraceVerboseEntered();

            lock (this) {
                if (this.numberOfLocks == 0) {
                    throw new InvalidNumberOfLocksException(string.Format("It's not possible to unlock ProductService. Current number of locks is {0}.", this.numberOfLocks));
                }

                this.numberOfLocks--;

                if (this.numberOfLocks == 0) {
                    this.productDataLock.Release();
                }
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
