using SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node;
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// Gets information on a node.
    /// </summary>
    /// <story referenceid="#39196" />
    public class VendorNodeInformation : IVendorNodeInformation
    {
        private readonly ISpecification<ProductService.Services.LogicalNode> specification = new IsVendorEcu();

        /// <summary>
        /// Checks if node is a vendor node
        /// </summary>
        public bool IsVendorNode(ProductService.Services.LogicalNode node)
        {
            return specification.IsSatisfiedBy(node);
        }
    }
}
