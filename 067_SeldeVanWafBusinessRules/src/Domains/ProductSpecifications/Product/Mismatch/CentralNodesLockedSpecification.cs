/*
 * Product specification that is true when any logical node has a central node that IsNodeLocked
 * considers locked.
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product.Mismatch
{
    internal class CentralNodesLockedSpecification : NonNullSpecification<ProductService.Services.Product>
    {
        /// <summary>
        /// Built once per instance from the node specifications and reused on every call.
        /// </summary>
        private readonly ISpecification<ProductService.Services.Product> specification =
            new AnyNodeInProductMatches(
                new Node.CentralNodePresent().And(new Node.IsNodeLocked()));

        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return this.specification.IsSatisfiedBy(candidate);
        }
    }
}
