/*
 * Contract for the product state the UI reads: the selected product's identifier, whether it is
 * connected, lock information and its physical nodes, plus a Refresh call.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain
{
    public interface IProductManager
    {
        ProductIdentifierValues SelectedProductIdentifier { get; }

        void Refresh();
        bool IsSelectedProductConnected();

        LockingApplicationInfo GetLockInformation();

        IList<Node> GetPhysicalNodes();
    }
}
