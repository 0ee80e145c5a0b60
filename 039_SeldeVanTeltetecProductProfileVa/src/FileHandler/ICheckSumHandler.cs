/*
 * Abstracts computing and comparing the concatenated hex checksum of a directory's listed files.
 */
namespace SeldeVan.Teltetec.ProductProfileValidater.FileHandler
{
    public interface ICheckSumHandler
    {
        string GetChecksum(string filePath);
        bool ValidateChecksum(string filePath, string expected);
    }
}
