/*
 * Node specification that treats a node as locked when its central node reports a lock status in
 * any state other than Unlocked.
 */
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class IsNodeLocked : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // A missing central node or a missing lock status counts as not locked.
            return candidate.CentralNode != null
                   && candidate.CentralNode.LockStatus != null
                   && candidate.CentralNode.LockStatus.LockState != LockType.Unlocked;
        }
    }
}
