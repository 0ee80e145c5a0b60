namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Extensions;
    using ProductService.Services;

    /// <summary>
    /// Check if both nodes have the same sub hardware components
    /// </summary>
    internal class NodeSubHardwareEqual : NonNullSpecification<LogicalNode>
    {
        private class HwPartNumberEqualityComparer : IEqualityComparer<HardwareComponent>
        {
            public bool Equals(HardwareComponent x, HardwareComponent y)
            {
                if ((null == x) && (null == y))
                {
                    return true;
                }

                if ((null == x) || (null == y))
                {
                    return false;
                }

                return x.PartNumber == y.PartNumber;
            }

            public int GetHashCode(HardwareComponent obj)
            {
                if (null == obj)
                {
                    return 0;
                }

                if (null == obj.PartNumber)
                {
                    return 0;
                }
                else
                {
                    return obj.PartNumber.GetHashCode();
                }
            }
        }
        /// <summary>
        /// Determines whether the specified NodeCandidate is satisfied by this specification.
        /// </summary>
        /// <param name="candidate">The node candidate.</param>
        /// <returns>
        /// True if the specified NodeCandidate is satisfied by this specification; false, otherwise.
        /// </returns>
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            if ((null == candidate.CentralNode.HardwareComponents) && (null == candidate.PhysicalNode.HardwareComponents))
            {
                // Neither has hardwares
                return true;
            }

            if ((null == candidate.CentralNode.HardwareComponents) || (null == candidate.PhysicalNode.HardwareComponents))
            {
                // One has no hardware but not the other
                return false;
            }

            // Get Physical node sub hardware components
            var physicalNodeSubHardwareComponents = candidate.PhysicalNode.SubHardwares();
            var centralNodeSubHardwareComponents = candidate.CentralNode.SubHardwares();
            var blankHw =
                physicalNodeSubHardwareComponents.Where(x => x.PartNumber.All(y => y == '0')).ToList();

            if (blankHw.Any())
            {
                // Pick out only interesting hw
                var physInterestingComponents      = physicalNodeSubHardwareComponents.Except(blankHw);
                foreach (var hw in physInterestingComponents)
                {
                    // Check there is a correspondance in central node
                    if (centralNodeSubHardwareComponents.All(x => x.PartNumber != hw.PartNumber))
                    {
                        return false;
                    }
                }

                // Do the counts match
                return physicalNodeSubHardwareComponents.Count == centralNodeSubHardwareComponents.Count;
            }

            // Check the count of sub hardware components
            if (physicalNodeSubHardwareComponents.Count != centralNodeSubHardwareComponents.Count)
            {
                return false;
            }

            // check content
            var sortedPhysicalSubHw = physicalNodeSubHardwareComponents.OrderBy(h => h.PartNumber);
            var sortedCentralNodeSubHw = centralNodeSubHardwareComponents.OrderBy(h => h.PartNumber);
            var result = sortedCentralNodeSubHw.SequenceEqual(
                sortedPhysicalSubHw,
                new HwPartNumberEqualityComparer());

            return result;
        }
    }
}
