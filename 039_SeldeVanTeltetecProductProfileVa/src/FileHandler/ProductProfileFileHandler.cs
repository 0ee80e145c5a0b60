using System.IO;
using System.IO.Compression;

namespace SeldeVan.Teltetec.ProductProfileValidater.FileHandler
{
    public class ProductProfileFileHandler : IProductProfileFileHandler
    {
        private ICheckSumHandler CheckSumHandler { get; }

        public ProductProfileFileHandler(ICheckSumHandler checkSumHandler)
        {
            CheckSumHandler = checkSumHandler;
        }

        public bool DownloadFile(System.ServiceModel.Syndication.SyndicationItem item, string destination)
        {
            using (System.Net.WebClient fileDownload = new System.Net.WebClient())
            {
                fileDownload.DownloadFile(item.Links[0].Uri, destination);
            }

            Unpack(destination);

            return ValidateFile(destination.Replace(Properties.Settings.Default.ZipFile, ""), item.AttributeExtensions[new System.Xml.XmlQualifiedName("CheckSum", "")]);
        }

        private void Unpack(string destination)
        {
            ZipFile.ExtractToDirectory(destination, new FileInfo(destination).DirectoryName);
            File.Delete(destination);
        }

        public bool ValidateFile(string path, string checksum)
        {
            return (CheckSumHandler.ValidateChecksum(path, checksum));
        }

        public bool FileExist(string filePath)
        {
            return File.Exists(filePath);
        }
    }
}
