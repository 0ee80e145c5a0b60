using System.Collections.Generic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update
{
    /// <summary>
    /// Provides a means of building a Data Update.
    /// </summary>
    public interface IDataUpdateBuilder
    {
        /// <summary>
        /// Specify the Update requests to be included.
        /// </summary>
        /// <param name="requests"></param>
        /// <returns></returns>
        IDataUpdateBuilder WithRequests(IEnumerable<string> requests);

        /// <summary>
        /// Specify the Update request checksums to be included.
        /// </summary>
        /// <param name="requestChecksums"></param>
        /// <returns></returns>
        IDataUpdateBuilder WithRequestChecksums(IEnumerable<string> requestChecksums);

        /// <summary>
        /// Specify the Update package to be included.
        /// </summary>
        /// <param name="dataUpdatePackage"></param>
        /// <returns></returns>
        IDataUpdateBuilder WithDataUpdatePackage(DataUpdatePackage dataUpdatePackage);

        /// <summary>
        /// Specifiy the Update packages to be included.
        /// </summary>
        /// <param name="dataUpdatePackages"></param>
        /// <returns></returns>
        IDataUpdateBuilder WithDataUpdatePackages(IEnumerable<DataUpdatePackage> dataUpdatePackages);

        /// <summary>
        /// Builds the Update with a failed update result. Update state will be set to failed.
        /// </summary>
        /// <param name="resultCode">The result code.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        IDataUpdate UpdateFailed(int resultCode, string message);

        /// <summary>
        /// Builds the Update with a downloaded update result. Update state will be set to downloaded.
        /// </summary>
        /// <returns></returns>
        IDataUpdate UpdateDownloaded();

        /// <summary>
        /// Builds the Update with Installed update result. Update state will be set to Installed.
        /// </summary>
        /// <returns></returns>
        IDataUpdate UpdateInstalled();
    }
}
