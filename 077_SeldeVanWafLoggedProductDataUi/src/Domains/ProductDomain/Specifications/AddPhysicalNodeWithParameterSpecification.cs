/*
 * Decides which logical nodes contribute a physical node: on a CAN architecture a node qualifies
 * only when its protocol is not OnlyPhy, and on any other architecture it always qualifies.
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Specifications
{
    public class AddPhysicalNodeWithParameterSpecification : ISpecification<ProductService.Services.LogicalNode>
    {

        #region ISpecification implementation

        public bool IsSatisfiedBy(ProductService.Services.LogicalNode node)
        {
            if (node.PhysicalNode.ElectricalArchitecture == ArchitectureType.CAN)
            {
                if (node.Protocol != Protocol.OnlyPhy)
                    return true;
            }
            else
            {
                return true;
            }
            return false;
        }

        #endregion

    }
}
