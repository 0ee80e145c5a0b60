/*
 * Contract reporting whether a given logical node has OBD data.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules
{
    public interface IObdNodeInformation
    {
        bool HasObdData(LogicalNode node);
    }
}
