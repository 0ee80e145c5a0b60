/*
 * Lifts a node specification to products: a product matches when at least one of its logical nodes
 * satisfies the injected specification.
 */
using System.Linq;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class AnyNodeInProductMatches : NonNullSpecification<ProductService.Services.Product>
    {
        private readonly ISpecification<LogicalNode> nodeSpecification;

        public AnyNodeInProductMatches(ISpecification<LogicalNode> nodeSpecification)
        {
            this.nodeSpecification = nodeSpecification;
        }

        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            if (candidate.LogicalNodes != null)
            {
                // Any stops at the first matching node; an empty node list yields false, as does a
                // null list below.
                return candidate.LogicalNodes.Any(nodeSpecification.IsSatisfiedBy);
            }

            return false;
        }
    }
}
