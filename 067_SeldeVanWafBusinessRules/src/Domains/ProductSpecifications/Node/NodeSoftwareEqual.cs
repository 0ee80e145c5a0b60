namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    using System;
    using System.Linq;
    using Common;
    using ProductService.Services;

    /// <summary>
    /// Check node is equal with another node BUT not equal to null
    /// </summary>
    internal class NodeSoftwareEqual : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<SoftwareComponent> softwareComponentSpecification;

        public NodeSoftwareEqual(
            ISpecification<SoftwareComponent> softwareComponentSpecification)
        {
            this.softwareComponentSpecification = softwareComponentSpecification;
        }

        private bool filterRestricted;

        /// <summary>
        /// Determines whether the specified NodeCandidate is satisfied by this specification.
        /// </summary>
        /// <param name="candidate">The logical node.</param>
        /// <returns>
        /// True if the specified NodeCandidate is satisfied by this specification; false, otherwise.
        /// </returns>
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // Get the list of software components of the central node.
            var centralNodeSoftwareComponents = HasSoftwareComponents(candidate.CentralNode)
                ? ((Node)candidate.CentralNode).SoftwareComponents.Where(this.softwareComponentSpecification.IsSatisfiedBy).ToList()
                : Enumerable.Empty<SoftwareComponent>().ToList();

            // Get the list of software components of the physical node.
            var physicalSoftwareComponents = HasSoftwareComponents(candidate.PhysicalNode)
                ? ((Node)candidate.PhysicalNode).SoftwareComponents.Where(this.softwareComponentSpecification.IsSatisfiedBy).ToList()
                : Enumerable.Empty<SoftwareComponent>().ToList();

            // The software components list count check...
            if (centralNodeSoftwareComponents.Count() != physicalSoftwareComponents.Count())
            {
                return false;
            }

            // Content check
            // Every software component from central node list should be found in the physical node list
            return centralNodeSoftwareComponents.All(
                csSw => (physicalSoftwareComponents.Any(
                        sw => (null != sw) &&
                              (null != csSw) &&
                              !string.IsNullOrWhiteSpace(csSw.Module) &&
                              csSw.Module.Equals(sw.Module) &&
                              !string.IsNullOrWhiteSpace(csSw.PartNumber) &&
                              csSw.PartNumber.Equals(sw.PartNumber))));
        }

        private static bool HasSoftwareComponents(Node node)
        {
            return node != null && node.SoftwareComponents != null && node.SoftwareComponents.Any();
        }
    }
}
