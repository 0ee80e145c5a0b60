/*
 * Looks only at the physical node's sub-hardware, without the shared precondition.
 */
using System.Linq;
using SeldeVan.Waf.BusinessRules.Extensions;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    internal class NonBlockingSubHardwareMismatchSpecification : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // True when a non-null sub-hardware part number is all '0' characters, such as "0000".
            return candidate.PhysicalNode.SubHardwares().Any(
                h => h.PartNumber != null && h.PartNumber.All(y => y == '0'));
        }
    }
}
