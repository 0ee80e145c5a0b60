/*
 * Contract for loading and saving the CurrentConfiguration record kept at a given file path.
 */
namespace SeldeVan.Teltetec.ProductProfileValidater
{
	using SeldeVan.Teltetec.ProductProfileValidater.Domain;

    public interface IProductProfileMetaDataHandler
    {
        CurrentConfiguration GetCurrentConfiguration(string filePath);
        void UpdateCurrentConfiguration(CurrentConfiguration config, string filePath);
    }
}
