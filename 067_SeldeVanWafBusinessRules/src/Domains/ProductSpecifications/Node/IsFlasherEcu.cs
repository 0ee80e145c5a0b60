using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    using ProductService.Services;

    /// <summary>
    /// Return true if the node id is the flasher ecu ECU id.
    /// </summary>
    /// <seealso cref="NonNullSpecification{T}" />
    /// <seealso cref="T:IsFlasherEcu"/>
    internal class IsFlasherEcu : NonNullSpecification<LogicalNode>
    {
        private const string FlasherEcuMid = "216";

        /// <summary>
        /// Determines whether the specified NodeCandidate is satisfied by this specification.
        /// </summary>
        /// <param name="candidate">The node candidate.</param>
        /// <returns>
        /// True if the specified NodeCandidate is satisfied by this specification; false, otherwise.
        /// </returns>
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            var possibleNode = (Node)candidate.PhysicalNode ?? candidate.CentralNode;

            return possibleNode != null &&
                   possibleNode.ElectricalArchitecture == ArchitectureType.CEM16 &&
                   FlasherEcuMid.Equals(possibleNode.NodeId.ToString());
        }
    }
}
