namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.ProductService.Services;

    internal class BlockingSubHardwareCentralNodesMissingSpecification: NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<LogicalNode> specification =
            new NodeMismatchPreconditionSpecification()
            .And(new IsTea2PlusNode())
            .And(new NodeSubHardwareCentralLessThanPhysical().Not());

        /// <summary>
        /// True if some sub hardware are missing in central node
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
