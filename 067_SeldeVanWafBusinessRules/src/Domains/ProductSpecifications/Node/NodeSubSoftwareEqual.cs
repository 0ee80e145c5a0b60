namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    using System.Linq;
    using Common;
    using ProductService.Services;

    /// <summary>
    /// Check the central node has the same sub software as physical node
    /// </summary>
    internal class NodeSubSoftwareEqual : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<SoftwareComponent> subSoftwareComponentSpecification;

        public NodeSubSoftwareEqual(
            ISpecification<SoftwareComponent> subSoftwareComponentSpecification)
        {
            this.subSoftwareComponentSpecification = subSoftwareComponentSpecification;
        }

        /// <summary>
        /// Determines whether the specified NodeCandidate is satisfied by this specification.
        /// </summary>
        /// <param name="candidate">The Central node.</param>
        /// <returns>
        /// True if the specified NodeCandidate is satisfied by this specification; false, otherwise.
        /// </returns>
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // Get the list of software components of the central node.
            var centralNodeSoftwareComponents = HasSoftwareComponents(candidate.CentralNode) ?
                ((Node)candidate.CentralNode).SoftwareComponents.Where(
                    this.subSoftwareComponentSpecification.IsSatisfiedBy).ToList() : Enumerable.Empty<SoftwareComponent>().ToList();

            // Get the list of software components of the physical node.
            var physicalSubSoftwareComponents = HasSoftwareComponents(candidate.PhysicalNode) ?
                ((Node)candidate.PhysicalNode).SoftwareComponents.Where(
                    this.subSoftwareComponentSpecification.IsSatisfiedBy).ToList() : Enumerable.Empty<SoftwareComponent>().ToList();

            // Check that the physical node has at least all components of the central node
            if (centralNodeSoftwareComponents.Count() > physicalSubSoftwareComponents.Count())
            {
                return false;
            }

            // Each element in the central node list should be matched in the physical node list
            return centralNodeSoftwareComponents.All(
                    csSw => physicalSubSoftwareComponents.Any(
                        sw => csSw.Module.Equals(sw.Module) && csSw.PartNumber.Equals(sw.PartNumber)));
        }

        private static bool HasSoftwareComponents(Node node)
        {
            return node != null && node.SoftwareComponents != null && node.SoftwareComponents.Any();
        }
    }
}
