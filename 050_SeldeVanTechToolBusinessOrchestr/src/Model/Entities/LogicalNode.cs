namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents a logical node on a vehicle.
    /// A logical node is identified either by NodeId/NodeName.
    /// </summary>
    public class LogicalNode
    {
        /// <summary>
        /// Gets or sets LogicalNode's VCS node.
        /// </summary>
        public VcsNode VcsNode { get; set; }

        /// <summary>
        /// Gets or sets node id.
        /// A logical node is identified either by NodeId/NodeName.
        /// </summary>
        public NodeId NodeId { get; set; }
    }
}
