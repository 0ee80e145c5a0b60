/*
 * Node specification comparing how many sub-hardware components the physical and central sides
 * hold. It fails when only one side has a hardware list, or when the physical side has fewer
 * sub-hardware than the central side. CentralNode and PhysicalNode are dereferenced directly, so
 * both must be present.
 */
using System.Collections.Generic;
using SeldeVan.Waf.BusinessRules.Extensions;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class NodeSubHardwarePhysicalLessThanCentral : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // Two null hardware lists count as agreeing.
            if (candidate.CentralNode.HardwareComponents == null
                && candidate.PhysicalNode.HardwareComponents == null)
            {
                return true;
            }

            if (candidate.CentralNode.HardwareComponents == null
                || candidate.PhysicalNode.HardwareComponents == null)
            {
                return false;
            }

            IList<HardwareComponent> physical = candidate.PhysicalNode.SubHardwares();
            IList<HardwareComponent> central = candidate.CentralNode.SubHardwares();

            // For example, physical 1 and central 2 gives false, while 2 and 2, or 3 and 2, gives
            // true.
            if (physical.Count < central.Count)
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Equality is by PartNumber, and two nulls are equal; null components and null part
        /// numbers hash to 0.
        /// </summary>
        private class HwPartNumberEqualityComparer : IEqualityComparer<HardwareComponent>
        {
            public bool Equals(HardwareComponent x, HardwareComponent y)
            {
                if (x == null && y == null)
                {
                    return true;
                }

                if (x == null || y == null)
                {
                    return false;
                }

                return x.PartNumber == y.PartNumber;
            }

            public int GetHashCode(HardwareComponent obj)
            {
                if (obj == null)
                {
                    return 0;
                }

                if (obj.PartNumber == null)
                {
                    return 0;
                }

                return obj.PartNumber.GetHashCode();
            }
        }
    }
}
