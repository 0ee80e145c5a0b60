namespace SeldeVan.Waf.ApciDbUpdate.Core.Product {
    using System;
    using ApciPlus;
    using DatabaseFiles;
    using Baf.Utility.Tracing;
    using User;

    /// <summary>
    /// Repository for manipulating <see cref="IProductData"/>.
    /// </summary>
    class ProductDataRepository : IProductDataRepository {
        private readonly ICurrentUserManager currentUserManager;
        private readonly IDatabaseFilesFacade databaseFilesFacade;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductDataRepository"/> class.
        /// </summary>
        /// <param name="currentUserManager">The <see cref="ICurrentUserManager"/> used to determine current user 
        /// information from which to generate looking for a valid database.</param>
        /// <param name="databaseFilesFacade">The <see cref="IDatabaseFilesFacade"/> used to determine paths to 
        /// different kinds of databases.</param>
        public ProductDataRepository(ICurrentUserManager currentUserManager, IDatabaseFilesFacade databaseFilesFacade) {
            if(currentUserManager == null) {
                throw new ArgumentNullException("currentUserManager");
            }
            if(databaseFilesFacade == null) {
                throw new ArgumentNullException("databaseFilesFacade");
            }

            this.currentUserManager = currentUserManager;
            this.databaseFilesFacade = databaseFilesFacade;
        }

        /// <summary>
        /// Gets the production version of the <see cref="IProductData"/>.
        /// </summary>
        /// <returns>The production version of the <see cref="IProductData"/>.</returns>
        public IProductData GetProductionDatabase() {
            string databasePath = this.databaseFilesFacade.GetApciPlusFilesManager().GetProductionDatabasePath();
            return GetProductData(databasePath);
        }

        /// <summary>
        /// Gets the intermediate version of the <see cref="IProductData"/>.
        /// </summary>
        /// <returns>The intermediate version of the <see cref="IProductData"/>.</returns>
        public IProductData GetIntermediateDatabase() {
            string databasePath = this.databaseFilesFacade.GetApciPlusFilesManager().GetIntermediateDatabasePath();
            return GetProductData(databasePath);
        }

        /// <summary>
        /// Gets the finished version of the <see cref="IProductData"/> in prepration for 
        /// exchanging the seed database with it.
        /// </summary>
        /// <returns>The seed prepared version of the <see cref="IProductData"/>.</returns>
        public IProductData GetReadyForSwapDatabase() {
            string databasePath = this.databaseFilesFacade.GetApciPlusFilesManager().GetReadyForSwapDatabasePath();
            return GetProductData(databasePath);
        }

        private IProductData GetProductData(string databasePath) {
            Tracer.TraceVerboseEntered(databasePath);

            // Get current user's database type to return product data as.
            DatabaseType databaseType = ApciDbUpdate.Core.Common.DatabaseTypeConverter.ConvertToApciPlus(
                this.currentUserManager.GetCurrentUserDatabaseType());

            Tracer.TraceVerboseLeaving();

            return new ProductData(databasePath, databaseType);
        }
    }

    /// <summary>
    /// This exception is thrown when something goes wrong when manipulating the data.
    /// </summary>
    public class ProductDataLockException : Exception {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductDataLockException"/> class.
        /// </summary>
        /// <param name="message">A message describing what went wrong.</param>
        public ProductDataLockException(string message) 
            : base(message){
        }
    }
}
