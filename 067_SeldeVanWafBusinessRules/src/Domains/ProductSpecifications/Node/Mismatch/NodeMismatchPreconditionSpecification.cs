/*
 * Common gate for the hardware and software mismatch rules: a node qualifies only when it is not a
 * vendor ECU, its physical and central nodes are present, and SameNodeId holds.
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    internal class NodeMismatchPreconditionSpecification : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<LogicalNode> specification =
            new IsVendorEcu().Not()
           .And(new PhysicalNodePresent())
           .And(new CentralNodePresent())
           .And(new SameNodeId());

        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return specification.IsSatisfiedBy(candidate);
        }
    }
}
