namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Nodes
{
    using System;
    using ProductService.Services;
    using Services.Common;

    /// <summary> A TEA 2 Plus node adapter. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Nodes.NodeAdapter" />
    internal sealed class Tea2PlusNodeAdapter : NodeAdapter
    {
        /// <summary> Identifier for the node. </summary>
        private readonly Tea2PlusNodeId nodeId;

        /// <summary> Initializes a new instance of the <see cref="Tea2PlusNodeAdapter"/> class. </summary>
        /// <exception cref="InvalidOperationException"> Thrown when NodeId is not the valid type. </exception>
        /// <param name="logicalNode">  The new value. </param>
        public Tea2PlusNodeAdapter(LogicalNode logicalNode)
            : base(logicalNode)
        {
            this.nodeId = logicalNode.NodeId as Tea2PlusNodeId;
            if (this.nodeId == null)
            {
                throw new InvalidOperationException("NodeId is not Tea2PlusNodeId");
            }
        }

        /// <summary> Gets information describing the electrical architecture the node belongs to. </summary>
        /// <value> Information describing the electrical architecture. </value>
        public override NodeElectricalArchitecture ElectricalArchitecture
        {
            get { return NodeElectricalArchitecture.Tea2Plus; }
        }

        /// <summary> Gets the identifier. </summary>
        /// <value> The identifier. </value>
        public override string Id
        {
            get { return this.nodeId.NodeName.ToString(); }
        }

        /// <summary> Gets the name. </summary>
        /// <value> The name. </value>
        public override string Name
        {
            get
            {
                if (this.IsPhysicalDataAvailable)
                {
                    return this.node.PhysicalNode.NodeCaption.Type;
                }
                else if (this.IsCentralDataAvailable)
                {
                    return this.node.CentralNode.NodeCaption.Type;
                }

                return string.Empty;
            }
        }

        /// <summary> Gets the short name. </summary>
        /// <value> The short name. </value>
        public override string ShortName
        {
            get
            {
                if (this.IsPhysicalDataAvailable)
                {
                    return this.node.PhysicalNode.NodeDescription.Type;
                }
                else if (this.IsCentralDataAvailable)
                {
                    return this.node.CentralNode.NodeDescription.Type;
                }

                return string.Empty;
            }
        }
    }
}
