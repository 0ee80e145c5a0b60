using System.ServiceModel.Syndication;

namespace SeldeVan.Baf.Utility.Utilities
{
    public interface IFeedDownloader
    {
        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <param name="item">The syndication feed item with download url.</param>
        /// <param name="destination">The destination path.</param>
        /// <returns>Returns a bool indicating if the file was downloaded.</returns>
        bool DownloadFile(SyndicationItem item, string destination);

        /// <summary>
        /// Checks if the specified file exist.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns>Returns if the specified file exist</returns>
        bool FileExist(string filePath);

        /// <summary>
        /// Validates the file.
        /// </summary>
        /// <param name="path">The SWDL path.</param>
        /// <param name="checksum">The checksum of the file.</param>
        /// <returns>Returns a bool indicating if the calculated checksum is the same as the specified checksum.</returns>
        bool ValidateFile(string path, string checksum);
    }
}
