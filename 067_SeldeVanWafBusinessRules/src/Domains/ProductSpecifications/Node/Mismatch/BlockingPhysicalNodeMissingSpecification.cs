namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.ProductService.Services;

    internal class BlockingPhysicalNodeMissingSpecification : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<LogicalNode> specification =
            new IsVendorEcu()
                .Not()
                .And(new CentralNodePresent())
                .And(new PhysicalNodePresent().Not())
                .And(new IsFlasherEcu().Not());

        /// <summary>
        /// True if the physical node is missing for a central node
        /// </summary>
        /// <param name="candidate">Central ECU</param>
        /// <returns>
        /// The mismatch result
        /// </returns>
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return this.specification.IsSatisfiedBy(candidate);
        }
    }
}
