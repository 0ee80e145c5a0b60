namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update {
    using System.Collections.Generic;

    /// <summary>
    /// Build <see cref="IDataUpdate"/>.
    /// </summary>
    public interface IDataUpdateBuilder {
        /// <summary>
        /// Add all request checksum values for a <see cref="IDataUpdate"/>.
        /// </summary>
        /// <param name="requests">The collection of checksum value as string.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/> containing collection of checkvalues.</returns>
        IDataUpdateBuilder WithRequestChecksums(IEnumerable<string> requests);

        /// <summary>
        /// Adds all request associated with a <see cref="IDataUpdate"/>.
        /// </summary>
        /// <param name="requests">The collection requests associated with an <see cref="IDataUpdate"/>.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/> containing collection of requests</returns>
        IDataUpdateBuilder WithRequests(IEnumerable<string> requests);

        /// <summary>
        /// Adds a <see cref="IDataUpdate"/> information about the package to the collection of packages in the <see cref="IDataUpdate"/>
        /// </summary>
        /// <param name="dataUpdatePackage">The <see cref="DataUpdatePackage"/>.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/> containing a package for ap artifcular package related to the update.</returns>
        IDataUpdateBuilder WithDataUpdatePackage(DataUpdatePackage dataUpdatePackage);

        /// <summary>
        /// Adds a set of update package information the the set of package in the <see cref="IDataUpdate"/>.
        /// </summary>
        /// <param name="dataUpdatePackages">The collection of <see cref="DataUpdatePackage"/> to be added.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/> containing a collection package related to the update.</returns>
        IDataUpdateBuilder WithDataUpdatePackages(IEnumerable<DataUpdatePackage> dataUpdatePackages);

        /// <summary>
        /// Mark that the <see cref="IDataUpdate"/> has failed.
        /// </summary>
        /// <param name="resultCode">The failed result code.</param>
        /// <param name="message">The failed result message.</param>
        /// <returns>The <see cref="IDataUpdate"/>.</returns>
        IDataUpdate UpdateFailed(int resultCode, string message);

        /// <summary>
        /// Mark that the <see cref="IDataUpdate"/> has succeeded in being downloaded.
        /// </summary>
        /// <returns>The <see cref="IDataUpdate"/>.</returns>
        IDataUpdate UpdateDownloaded();

        /// <summary>
        /// Mark that the <see cref="IDataUpdate"/> has succeeded in being installed.
        /// </summary>
        /// <returns>The <see cref="IDataUpdate"/>.</returns>
        IDataUpdate UpdateInstalled();
    }
}
