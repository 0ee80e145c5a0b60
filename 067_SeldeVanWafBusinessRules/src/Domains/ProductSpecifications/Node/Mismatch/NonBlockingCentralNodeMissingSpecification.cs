namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.ProductService.Services;

    internal class NonBlockingCentralNodeMissingSpecification : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<LogicalNode> specification =
            new IsVendorEcu()
                .Not()
                .And(new PhysicalNodePresent())
                .And(new CentralNodePresent().Not());

        /// <summary>
        /// True if the central node is missing for a physical node
        /// </summary>
        /// <param name="candidate">Physical ECU</param>
        /// <returns>
        /// The mismatch result
        /// </returns>
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return this.specification.IsSatisfiedBy(candidate);
        }
    }
}
