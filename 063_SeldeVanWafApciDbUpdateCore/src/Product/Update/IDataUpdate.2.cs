using System.Collections.Generic;
using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update
{
    /// <summary>
    /// Provides an abstraction to the Data Update.
    /// </summary>
    public interface IDataUpdate
    {
        /// <summary>
        /// Gets the type of the database.
        /// </summary>
        /// <value>
        /// The type of the database.
        /// </value>
        DatabaseType DatabaseType { get; }

        /// <summary>
        /// Gets the update result.
        /// </summary>
        /// <value>
        /// The update result.
        /// </value>
        DataUpdateResult UpdateResult { get; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        DataUpdateState State { get; }

        /// <summary>
        /// Gets the request checksums.
        /// </summary>
        /// <value>
        /// The request checksums.
        /// </value>
        IEnumerable<string> RequestChecksums { get; }

        /// <summary>
        /// Gets the Update packages.
        /// </summary>
        /// <value>
        /// The Update packages.
        /// </value>
        IEnumerable<DataUpdatePackage> UpdatePackages { get; }
    }
}
