/*
 * Declares a proxy whose single operation updates the ECU lock for a given Product.
 */
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm
{
    public interface IEswManagementProxy
    {
        void UpdateProductEcuLock(Product product);
    }
}
