/*
 * Decides whether a product allows empty node selection, using one composite rule built once per
 * instance. The product must satisfy HasProductOnlyTea2PlusNodes and HasProductOnlyOneLogicalNode.
 * It must then satisfy either HasProductNoPhysicalNodes with HasProductOnlyOneCentralNode, or
 * HasProductOnlyOnePhysicalNode with HasProductOnlyOneCentralNode and
 * HasTea2PlusProductPhysicalAndCentralNodeEqualNodeNames.
 */
using SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;

namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// Class for product selection
    /// </summary>
    /// <story referenceid="#39196" />
    public class ProductSelection : IProductSelection
    {
        private readonly ISpecification<ProductService.Services.Product> specification =
            new HasProductOnlyTea2PlusNodes()
            .And(new HasProductOnlyOneLogicalNode())
            .And(
                new HasProductNoPhysicalNodes()
                .And(new HasProductOnlyOneCentralNode())
                .Or(
                    new HasProductOnlyOnePhysicalNode()
                        .And(new HasProductOnlyOneCentralNode()
                            .And(new HasTea2PlusProductPhysicalAndCentralNodeEqualNodeNames()))));

        /// <summary>
        /// Checks if a TEA2+ product allows empty node selection
        /// </summary>
        /// <returns>True if yes</returns>
        public bool IsTea2PlusProductAllowsEmptyNodeSelection(ProductService.Services.Product product)
        {
            return this.specification.IsSatisfiedBy(product);
        }
    }
}
