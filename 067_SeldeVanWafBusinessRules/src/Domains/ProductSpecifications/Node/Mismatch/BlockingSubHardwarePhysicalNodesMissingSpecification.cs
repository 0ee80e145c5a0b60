namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.ProductService.Services;

    internal class BlockingSubHardwarePhysicalNodesMissingSpecification : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<LogicalNode> specification =
            new NodeMismatchPreconditionSpecification()
            .And(new IsTea2PlusNode())
            .And(new NodeSubHardwarePhysicalLessThanCentral().Not());

        /// <summary>
        /// True if some central node subhardware are missing in physical node
        /// </summary>
        /// <param name="candidate">Central ECU</param>
        /// <returns>
        /// The mismatch result.
        /// </returns>
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return this.specification.IsSatisfiedBy(candidate);
        }
    }
}
