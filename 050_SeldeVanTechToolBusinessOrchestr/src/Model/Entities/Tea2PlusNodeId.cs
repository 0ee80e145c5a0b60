namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Specifies the node that the file set is intended for in accordance with VNP3.0.
    /// </summary>
    public class Tea2PlusNodeId : NodeId
    {
        /// <summary>
        /// Gets or sets NodeName of the node.
        /// </summary>
        public NodeName NodeName { get; set; }
    }
}
