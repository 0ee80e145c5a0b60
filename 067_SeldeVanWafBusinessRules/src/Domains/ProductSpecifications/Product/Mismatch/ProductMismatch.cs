/*
 * Result object holding product-level mismatch flags set by callers, plus per-node mismatch
 * details keyed by LogicalNode. Callers must add a node's details before reading them, because
 * looking up an unknown node throws.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product.Mismatch
{
    internal class ProductMismatch : IProductMismatch
    {
        /// <summary>
        /// Keys use the default equality of LogicalNode.
        /// </summary>
        private readonly IDictionary<LogicalNode, INodeMismatch> nodeMismatchInformation;

        public ProductMismatch()
        {
            this.nodeMismatchInformation = new Dictionary<LogicalNode, INodeMismatch>();
        }

        public void AddNodeMismatchInformation(LogicalNode node, INodeMismatch mismatchInformation)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            if (mismatchInformation == null)
            {
                throw new ArgumentNullException("mismatchInformation");
            }

            // Indexer assignment replaces any earlier entry for the same node instead of throwing
            // on duplicates.
            this.nodeMismatchInformation[node] = mismatchInformation;
        }

        public MismatchType CentralNodesMissing { get; set; }

        public MismatchType PhysicalNodesMissing { get; set; }

        public bool PhysicalChassisIdDivergence { get; set; }

        public bool CentralNodesLocked { get; set; }

        public MismatchType HardwareMismatch { get; set; }

        public MismatchType SubHardwareCentralNodesMissing { get; set; }

        public MismatchType SubHardwarePhysicalNodesMissing { get; set; }

        public MismatchType SubHardwareMismatch { get; set; }

        public MismatchType SoftwareMismatch { get; set; }

        public INodeMismatch GetNodeMismatch(LogicalNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            // An unknown node raises ArgumentException rather than returning null.
            if (!this.nodeMismatchInformation.ContainsKey(node))
            {
                throw new ArgumentException("invalid node", "node");
            }

            return this.nodeMismatchInformation[node];
        }
    }
}
