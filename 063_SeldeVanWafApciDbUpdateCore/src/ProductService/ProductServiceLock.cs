/*
 * Holds the product service lock for as long as a caller needs it by taking it once and then
 * renewing it on a background thread. Lock takes the lock through a freshly resolved product
 * service manager and, on success, starts a thread that sleeps for the sleep interval and locks
 * again until a renewal fails. Release and Dispose stop that thread before unlocking, so a renewal
 * cannot retake the lock after the unlock. Failures of the service calls are traced and reported
 * as false rather than thrown.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService {
    using System;
    using System.Threading;
    using Baf.Utility.Tracing;
    using Common.Infrastructure;
    using Microsoft.Practices.Unity;
    using Product;

    /// <summary>
    /// <see cref="IProductDataLock"/> implementation based on ProductService locking mechanism.
    /// </summary>
    class ProductServiceLock : IProductDataLock, IDisposable {
        /// <summary>
        /// Guards Dispose so that repeated calls unlock only once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Written by both the calling thread and the renewal thread; becomes false when a renewal
        /// fails or after an unlock.
        /// </summary>
        private bool isProductServiceLocked;
        /// <summary>
        /// Non-null from a successful Lock until RequestUnlock; its presence is what tells
        /// RequestUnlock that an unlock is due.
        /// </summary>
        private Thread keepLockThread;

        private readonly int lockTimeoutInMs;
        /// <summary>
        /// Pause before each renewal; with the default parameters it is a quarter of the lock
        /// timeout with a floor of 100 ms, e.g. 8000 ms gives 2000 ms and 200 ms gives 100 ms.
        /// </summary>
        private readonly int sleepTimeoutInMs;
        private readonly int waitForLockTimeoutInMs;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductServiceLock"/> class.
        /// </summary>
        [InjectionConstructor]
        public ProductServiceLock()
            : this(ProductServiceLockParams.DefaultProductServiceLockParams) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductServiceLock"/> class.
        /// </summary>
        /// <param name="productServiceLockParams"><see cref="ProductServiceLockParams"/>.</param>
        public ProductServiceLock(ProductServiceLockParams productServiceLockParams) {
            if (productServiceLockParams == null) {
                throw new ArgumentNullException("productServiceLockParams");
            }

            this.disposed = false;

            this.lockTimeoutInMs = productServiceLockParams.LockTimeoutInMs;
            this.sleepTimeoutInMs = productServiceLockParams.SleepTimeoutInMs;
            this.waitForLockTimeoutInMs = productServiceLockParams.WaitForLockTimeoutInMs;
        }

        /// <summary>
        /// Gets whether the lock is locked or not.
        /// </summary>
        public bool IsLocked { get { return this.isProductServiceLocked; } }

        public bool Lock(bool forced) {
            Tracer.TraceVerboseEntered();

            bool lockResult = LockProductServiceAndKeepLocked(forced);
            Tracer.TraceVerboseLeaving();

            return lockResult;
        }

        public void Release() {
            RequestUnlock();
        }

        private bool LockProductServiceAndKeepLocked(bool forced) {
            // The first lock is taken synchronously so its result can be returned; the renewal
            // thread starts only on success.
            this.isProductServiceLocked = LockProductService(forced);
            if (!this.isProductServiceLocked) {
                return false;
            }

            // A background thread, so a renewal still running does not keep the process alive at
            // exit.
            this.keepLockThread = new Thread(this.KeepProductServiceLocked) { IsBackground = true };
            // forced is passed as the thread start argument, so every renewal uses the same flag
            // as the first lock.
            this.keepLockThread.Start(forced);

            return true;
        }

        private void RequestUnlock() {
            Tracer.TraceVerboseEntered();

            // Null when never locked, when the first lock failed, or after an earlier release, so
            // such a release makes no service call.
            if (this.keepLockThread != null) {
                // The renewal thread is stopped and joined before unlocking; a renewal running
                // after the unlock could otherwise lock the product again.
                this.keepLockThread.Abort();
                this.keepLockThread.Join();
                this.keepLockThread = null;
                UnlockProductService();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Returns false on any exception, so both Lock and the renewal loop treat an error as not
        /// locked.
        /// </summary>
        private bool LockProductService(bool forced) {
            Tracer.TraceVerboseEntered();

            try {
                bool isLocked;
                // A new manager is resolved and disposed on each call.
                using (IProductServiceManager productServiceManager = DependencyInjection.Resolve<IProductServiceManager>()) {
                    isLocked = productServiceManager.LockProduct(this.lockTimeoutInMs, this.waitForLockTimeoutInMs, forced);
                }

                Tracer.TraceInformation("PS Lock result {0}", isLocked);

                Tracer.TraceVerboseLeaving();
                return isLocked;
            } catch (Exception x) {
                Tracer.TraceException(x);
            }

            Tracer.TraceVerboseLeaving();
            return false;
        }

        private void UnlockProductService() {
            Tracer.TraceVerboseEntered();

            try {
                bool isUnlocked;
                using (IProductServiceManager productServiceManager = DependencyInjection.Resolve<IProductServiceManager>()) {
                    isUnlocked = productServiceManager.UnlockProduct();
                }

                Tracer.TraceInformation("PS Unlock result {0}", isUnlocked);
            } catch (Exception x) {
                Tracer.TraceException(x);
            } finally {
                // Set in finally so the flag reads unlocked even when the unlock call throws.
                this.isProductServiceLocked = false;
            }

            Tracer.TraceVerboseLeaving();
        }

        private void KeepProductServiceLocked(object forced) {
            Tracer.TraceVerboseEntered();

            // The abort from RequestUnlock arrives here as a ThreadAbortException and is swallowed
            // without being traced.
            try {
                // Sleeps before each renewal because Lock has just taken the lock; the loop ends
                // on the first renewal that returns false.
                do {
                    Thread.Sleep(this.sleepTimeoutInMs);
                    this.isProductServiceLocked = LockProductService((bool) forced);
                } while (this.isProductServiceLocked);
            } catch (ThreadAbortException) {
            } catch (Exception x) {
                Tracer.TraceException(x);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Releases all resources used by this <see cref="ProductServiceLock"/>.
        /// </summary>
        public void Dispose() {
            // Second and later calls return at once.
            if (this.disposed) {
                return;
            }

            this.RequestUnlock();

            this.disposed = true;
        }
    }
}
