/*
 * Contract for reading engine label parameters and product identity from the vehicle.
 */
namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    public interface IProductAdapter
    {
        EngineLabelParameter GetEngineLabelParameter();
        Product GetProduct();
    }
}
