namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Nodes
{
    using System;
    using ProductService.Services;
    using Services.Common;

    /// <summary> A TEA 2 node adapter. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Nodes.NodeAdapter" />
    internal sealed class Tea2NodeAdapter : NodeAdapter
    {
        /// <summary> Identifier for the node. </summary>
        private readonly Tea2NodeId nodeId;

        /// <summary> Initializes a new instance of the <see cref="Tea2NodeAdapter"/> class. </summary>
        /// <exception cref="InvalidOperationException"> Thrown when NodeId is not the valid type. </exception>
        /// <param name="logicalNode"> The new value. </param>
        public Tea2NodeAdapter(LogicalNode logicalNode)
            : base(logicalNode)
        {
            this.nodeId = logicalNode.NodeId as Tea2NodeId;
            if (this.nodeId == null)
            {
                throw new InvalidOperationException("NodeId is not Tea2NodeId");
            }
        }

        /// <summary> Gets information describing the electrical architecture the node belongs to. </summary>
        /// <value> Information describing the electrical architecture. </value>
        public override NodeElectricalArchitecture ElectricalArchitecture
        {
            get { return NodeElectricalArchitecture.Tea2; }
        }

        /// <summary> Gets the identifier. </summary>
        /// <value> The identifier. </value>
        public override string Id
        {
            get { return this.nodeId.Mid; }
        }

        /// <summary> Gets the name. </summary>
        /// <value> The name. </value>
        public override string Name
        {
            get
            {
                if (this.IsPhysicalDataAvailable)
                {
                    return this.node.PhysicalNode.NodeCaption.Family;
                }
                else if (this.IsCentralDataAvailable)
                {
                    return this.node.CentralNode.NodeCaption.Family;
                }

                return string.Empty;
            }
        }

        /// <summary> Gets the short name. </summary>
        /// <value> The short name. </value>
        public override string ShortName
        {
            get { return this.nodeId.Mid; }
        }
    }
}
