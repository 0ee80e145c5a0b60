/*
 * Brands a product can map to; Unknown comes first, so it is the enum's default value.
 */
namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    public enum ProductBrand
    {
        Unknown,
        Torronix,
        Mack,
        Renault,
        Eicher,
        UD,
        SDLG,
        Ellazo,
        Jalberex
    }
}
