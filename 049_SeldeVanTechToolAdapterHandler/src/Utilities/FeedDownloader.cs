/*
 * Downloads the file a feed item links to and checks it against the item's CheckSum attribute.
 */
using System.IO;
using System.Net;
using System.ServiceModel.Syndication;
using System.Xml;

namespace SeldeVan.Baf.Utility.Utilities
{
    public class FeedDownloader : IFeedDownloader
    {
        private readonly ICheckSumHandler checkSumHandler;

        public FeedDownloader(ICheckSumHandler checkSumHandler)
        {
            this.checkSumHandler = checkSumHandler;
        }

        public bool DownloadFile(SyndicationItem item, string destination)
        {
            using (var webClient = new WebClient())
            {
                webClient.DownloadFile(item.Links[0].Uri, destination);
            }

            return ValidateFile(destination, item.AttributeExtensions[new XmlQualifiedName("CheckSum", "")]);
        }

        public bool FileExist(string filePath)
        {
            return File.Exists(filePath);
        }

        public bool ValidateFile(string path, string checksum)
        {
            return checkSumHandler.ValidateChecksum(path, checksum);
        }
    }
}
