using System.Collections.Generic;
using ProductCommon = SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Extensions
{
    /// <summary>
    /// Product module extensions.
    /// </summary>
    public static class NodeExtensions
    {
        /// <summary>
        /// Extension to get PhysicalNode software components list.
        /// </summary>
        /// <param name="node">Node that is implementing physical and central node interface</param>
        public static IList<ProductCommon.SoftwareComponent> PhysicalNodeSoftwareComponents(this ProductCommon.INode node)
        {
            if (node == null)
            {
                return new List<ProductCommon.SoftwareComponent>();
            }
            return GetDataFromNode(node.PhysicalNode).SoftwareComponents;
        }

        /// <summary>
        /// Extension to get PhysicalNode data components list.
        /// </summary>
        /// <param name="node">Node that is implementing physical and central node interface</param>
        public static IList<ProductCommon.DataComponent> PhysicalNodeDataComponents(this ProductCommon.INode node)
        {
            if (node == null)
            {
                return new List<ProductCommon.DataComponent>();
            }
            return GetDataFromNode(node.PhysicalNode).DataComponents;
        }

        /// <summary>
        /// Extension to get PhysicalNode hardware components list.
        /// </summary>
        /// <param name="node">Node that is implementing physical and central node interface</param>
        public static IList<ProductCommon.HardwareComponent> PhysicalNodeHardwareComponents(this ProductCommon.INode node)
        {
            if (node == null)
            {
                return new List<ProductCommon.HardwareComponent>();
            }
            return GetDataFromNode(node.PhysicalNode).HardwareComponents;
        }

        /// <summary>
        /// Extension to get CentralNode software components list.
        /// </summary>
        /// <param name="node">Node that is implementing physical and central node interface</param>
        public static IList<ProductCommon.SoftwareComponent> CentralNodeSoftwareComponents(this ProductCommon.INode node)
        {
            if (node == null)
            {
                return new List<ProductCommon.SoftwareComponent>();
            }
            return GetDataFromNode(node.CentralNode).SoftwareComponents;
        }

        /// <summary>
        /// Extension to get CentralNode data components list.
        /// </summary>
        /// <param name="node">Node that is implementing physical and central node interface</param>
        public static IList<ProductCommon.DataComponent> CentralNodeDataComponents(this ProductCommon.INode node)
        {
            if (node == null)
            {
                return new List<ProductCommon.DataComponent>();
            }
            return GetDataFromNode(node.CentralNode).DataComponents;
        }

        /// <summary>
        /// Extension to get CentralNode hardware components list.
        /// </summary>
        /// <param name="node">Node that is implementing physical and central node interface</param>
        public static IList<ProductCommon.HardwareComponent> CentralNodeHardwareComponents(this ProductCommon.INode node)
        {
            if (node == null)
            {
                return new List<ProductCommon.HardwareComponent>();
            }
            return GetDataFromNode(node.CentralNode).HardwareComponents;
        }

        /// <summary>
        /// Resolves <see cref="NodeData"/> of given <paramref name="physicalOrCentralNode"/>
        /// </summary>
        /// <param name="physicalOrCentralNode">Physical or Central node of parent <see cref="IPhysicalNode"/> object</param>
        private static NodeData GetDataFromNode(object physicalOrCentralNode)
        {
            if (physicalOrCentralNode == null) return new NodeData();

            var physicalNode = physicalOrCentralNode as IPhysicalNode;
            if (physicalNode != null)
            {
                return new NodeData
                {
                    SoftwareComponents = physicalNode.SoftwareComponents ?? new List<ProductCommon.SoftwareComponent>(),
                    DataComponents = physicalNode.DataComponents ?? new List<ProductCommon.DataComponent>(),
                    HardwareComponents = physicalNode.HardwareComponents ?? new List<ProductCommon.HardwareComponent>()
                };
            }

            var centralNode = physicalOrCentralNode as ICentralNode;
            if (centralNode != null)
            {
                return new NodeData
                {
                    SoftwareComponents = centralNode.SoftwareComponents ?? new List<ProductCommon.SoftwareComponent>(),
                    DataComponents = centralNode.DataComponents ?? new List<ProductCommon.DataComponent>(),
                    HardwareComponents = centralNode.HardwareComponents ?? new List<ProductCommon.HardwareComponent>()
                };
            }

            return new NodeData();
        }

        /// <summary>
        /// Structure of extended node data
        /// </summary>
        private class NodeData
        {
            public IList<ProductCommon.SoftwareComponent> SoftwareComponents = new List<ProductCommon.SoftwareComponent>();
            public IList<ProductCommon.DataComponent> DataComponents = new List<ProductCommon.DataComponent>();
            public IList<ProductCommon.HardwareComponent> HardwareComponents = new List<ProductCommon.HardwareComponent>();
        }
    }
}
