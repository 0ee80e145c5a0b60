namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update {
    using System.Collections.Generic;
    using ApciPlus;

    /// <summary>
    /// Represents an update for product data that will occur or has occurred.
    /// </summary>
    public interface IDataUpdate {
        /// <summary>
        /// Gets the database type of the <see cref="IDataUpdate"/>.
        /// </summary>
        DatabaseType DatabaseType { get; }

        /// <summary>
        /// Gets the result of the <see cref="IDataUpdate"/>.
        /// </summary>
        DataUpdateResult UpdateResult { get; }

        /// <summary>
        /// Gets the state of the <see cref="IDataUpdate"/>.
        /// </summary>
        DataUpdateState State { get; }

        /// <summary>
        /// Gets all request checksums associated with an <see cref="IDataUpdate"/>.
        /// </summary>
        IEnumerable<string> RequestChecksums { get; }

        /// <summary>
        /// Gets all update package information that are included in a <see cref="IDataUpdate"/>.
        /// </summary>
        IEnumerable<DataUpdatePackage> UpdatePackages { get; }

        /// <summary>
        /// Add new <see cref="DataUpdatePackage"/> to an <see cref="IDataUpdate"/>.
        /// </summary>
        /// <param name="dataUpdatePackage">The package to be added.</param>
        void AddUpdatePackage(DataUpdatePackage dataUpdatePackage);
    }
}
