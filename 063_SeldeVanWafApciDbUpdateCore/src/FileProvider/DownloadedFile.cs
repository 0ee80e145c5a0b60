/*
 * Records the local path where a downloaded file was saved, along with its file ID and group ID.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.FileProvider
{
    internal class DownloadedFile
    {
        public string Path { get; set; }

        public string FidoId { get; set; }

        public string GroupId { get; set; }
    }
}
