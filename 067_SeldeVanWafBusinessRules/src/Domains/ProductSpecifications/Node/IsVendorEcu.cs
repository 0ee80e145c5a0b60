/*
 * Node specification that decides vendor status from both sides of a node: any central node rules
 * it out, and otherwise the physical node's architecture and brand decide.
 */
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class IsVendorEcu : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            if (candidate.CentralNode != null)
            {
                return false;
            }

            if (candidate.PhysicalNode != null)
            {
                // For Tea2 the brand alone decides; only Tea2Plus is rejected outright.
                if (candidate.PhysicalNode.ElectricalArchitecture == ArchitectureType.Tea2)
                {
                    return IsVendorBrand(candidate.PhysicalNode.Brand);
                }

                if (candidate.PhysicalNode.ElectricalArchitecture == ArchitectureType.Tea2Plus)
                {
                    return false;
                }
            }

            // Reached when there is no physical node or its architecture is neither Tea2 nor
            // Tea2Plus; for example, a node with no central and no physical node gives true.
            return true;
        }

        private static bool IsVendorBrand(string brand)
        {
            // Exact, case-sensitive comparison against two brand strings; any other brand,
            // including null, counts as vendor.
            return brand != "TORRONIX" && brand != "ELLAZO4";
        }
    }
}
