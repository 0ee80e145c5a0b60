/*
 * Decides whether a logical node has a blocking software mismatch. The shared precondition must
 * hold, software, sub-software or data must differ, and the node must not be a flasher ECU.
 */
using SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    internal class BlockingSoftwareMismatchSpecification : NonNullSpecification<LogicalNode>
    {
        /// <summary>
        /// The three Or-ed inequalities sit inside one And, so a single difference is enough; for
        /// example, equal software with differing data still matches.
        /// </summary>
        private readonly ISpecification<LogicalNode> specification =
            new NodeMismatchPreconditionSpecification()
            .And(
                    new NodeSoftwareEqual(new Components.SoftwareComponent()).Not()
                    .Or(new NodeSubSoftwareEqual(new SubSoftwareComponent()).Not())
                    .Or(new NodeDataEqual(new Components.DataComponent()).Not()))
            .And(new IsFlasherEcu().Not());

        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return specification.IsSatisfiedBy(candidate);
        }
    }
}
