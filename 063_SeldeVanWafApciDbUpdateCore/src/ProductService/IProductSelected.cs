/*
 * Reports whether a product is currently selected.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService
{
    internal interface IProductSelected
    {
        bool HasProductSelected();
    }
}
