/*
 * Contract for fetching a feed item's archive to a local path, checking it against a checksum, and
 * testing whether a file exists.
 */
namespace SeldeVan.Teltetec.ProductProfileValidater.FileHandler
{
    public interface IProductProfileFileHandler
    {
        bool DownloadFile(System.ServiceModel.Syndication.SyndicationItem itm, string destination);
        bool ValidateFile(string path, string checksum);

        bool FileExist(string filePath);
	}
}
