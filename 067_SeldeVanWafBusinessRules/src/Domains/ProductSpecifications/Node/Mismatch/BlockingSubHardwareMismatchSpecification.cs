/*
 * Flags a blocking sub-hardware mismatch for nodes that meet the shared precondition, pass
 * IsTea2PlusNode, and whose sub-hardware compares unequal. Unlike the other blocking rules, it has
 * no flasher-ECU exclusion.
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    internal class BlockingSubHardwareMismatchSpecification : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<LogicalNode> specification =
            new NodeMismatchPreconditionSpecification()
            .And(new IsTea2PlusNode())
            .And(
                    new NodeSubHardwareEqual().Not());

        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return specification.IsSatisfiedBy(candidate);
        }
    }
}
