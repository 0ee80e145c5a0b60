/*
 * Product specification that flags chassis id disagreement among selected physical nodes, or
 * between those nodes and the product. Nodes are first filtered, then checked for more than one
 * distinct chassis id. Only if they all agree is their shared id compared with the product's own
 * chassis id.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product.Mismatch
{
    internal class PhysicalChassisIdDivergenceSpecification : NonNullSpecification<ProductService.Services.Product>
    {
        /// <summary>
        /// Keeps nodes that have a physical node, use a protocol other than J1939, are not classed
        /// as vendor ECUs, and carry a non-empty chassis id.
        /// </summary>
        private readonly ISpecification<LogicalNode> nodeSelectorSpecification = new PhysicalNodePresent()
           .And(new IsNodeProtocol(Protocol.J1939).Not())
           .And(new IsVendorEcu().Not())
           .And(new HasPhysicalChassisId());

        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            // With no node list there is nothing to compare, so no divergence is reported.
            if (candidate.LogicalNodes == null)
            {
                return false;
            }

            var selectedNodes = candidate.LogicalNodes.Where(this.nodeSelectorSpecification.IsSatisfiedBy).ToList();
            if (HasNodeChassisIdMismatch(selectedNodes))
            {
                return true;
            }
            
            // Reached only when all selected nodes share one chassis id, so the first node stands
            // for all of them.
            var productChassisId = GetProductChassisId(candidate);
            var nodeChassisId = GetNodeChassisId(selectedNodes);
            return GetNodeProductChassisIdMismatch(productChassisId, nodeChassisId);
        }

        private static bool GetNodeProductChassisIdMismatch(string productChassisId, string nodeChassisId)
        {
            // Either id being empty means no mismatch; otherwise an ordinal comparison decides, so
            // node "X" against product "Y" gives true.
            return (!string.IsNullOrEmpty(productChassisId)) && (!string.IsNullOrEmpty(nodeChassisId)) && !nodeChassisId.Equals(productChassisId);
        }

        private static string GetNodeChassisId(List<LogicalNode> selectedNodes)
        {
            if (!selectedNodes.Any())
            {
                return string.Empty;
            }

            return selectedNodes.First().PhysicalNode.ChassisId.ToString();
        }

        private static string GetProductChassisId(ProductService.Services.Product candidate)
        {
            if (candidate.ProductIdentifierValues == null || candidate.ProductIdentifierValues.ChassisId == null)
            {
                return string.Empty;
            }

            return candidate.ProductIdentifierValues.ChassisId.ToString();
        }

        private static bool HasNodeChassisIdMismatch(IEnumerable<LogicalNode> selectedNodes)
        {
            // Compares the string forms of the ids, so nodes "X" and "Z" give a count of 2 and a
            // mismatch, while no selected nodes give 0.
            var distinctChassisIdCount = selectedNodes.Select(node => node.PhysicalNode.ChassisId.ToString()).Distinct().Count();
            return distinctChassisIdCount > 1;
        }
    }
}
