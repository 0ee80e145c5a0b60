namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService {
    using System;
    using ApciDbUpdate.Core.Properties;

    /// <summary>
    /// Provides access to default lock parameters for the <see cref="IProductDataLock"/>.
    /// </summary>
    class ProductServiceLockParams {
        /// <summary>
        /// The default lock timeout.
        /// </summary>
        public static readonly int DefaultLockTimeoutInMs = Settings.Default.LockTimeInMs;

        /// <summary>
        /// The default time that the implementation should go to sleep
        /// between updating lock times.
        /// </summary>
        public static readonly int DefaultSleepTimeoutInMs = Math.Max(100, DefaultLockTimeoutInMs / 4);

        /// <summary>
        /// The default wait for lock timeout.
        /// </summary>
        public static readonly int DefaultWaitForLockTimeoutInMs =
            Settings.Default.WaitForLockTimeInMs;

        /// <summary>
        /// The default keep productinformation parameter.
        /// </summary>
        public const bool DefaultKeepProductInformationWhenUnlocking = true;

        /// <summary>
        /// The default parameters for lock and unlocking the product.
        /// </summary>
        public static readonly ProductServiceLockParams DefaultProductServiceLockParams =
            new ProductServiceLockParams(
                DefaultLockTimeoutInMs,
                DefaultSleepTimeoutInMs,
                DefaultWaitForLockTimeoutInMs);

        private readonly int lockTimeoutInMs;
        private readonly int sleepTimeoutInMs;
        private readonly int waitForLockTimeoutInMs;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductServiceLockParams"/> class.
        /// </summary>
        /// <param name="lockTimeoutInMs">The lock timeout for a <see cref="IProductDataLock"/> lock.</param>
        /// <param name="sleepTimeoutInMs">The sleep timeout.</param>
        /// <param name="waitForLockTimeoutInMs">The timeout for waiting to achive a lock.</param>
        public ProductServiceLockParams(int lockTimeoutInMs, int sleepTimeoutInMs, int waitForLockTimeoutInMs) {
            this.lockTimeoutInMs = lockTimeoutInMs;
            this.sleepTimeoutInMs = sleepTimeoutInMs;
            this.waitForLockTimeoutInMs = waitForLockTimeoutInMs;
        }

        /// <summary>
        /// Gets the lock timeout for a <see cref="IProductDataLock"/> lock.
        /// </summary>
        public int LockTimeoutInMs {
            get {
                return this.lockTimeoutInMs;
            }
        }

        /// <summary>
        /// Gets the sleep periode.
        /// </summary>
        public int SleepTimeoutInMs {
            get {
                return this.sleepTimeoutInMs;
            }
        }

        /// <summary>
        /// Gets the wait for lock timeout.
        /// </summary>
        public int WaitForLockTimeoutInMs { 
            get { 
                return this.waitForLockTimeoutInMs; 
            } 
        }
    }
}
