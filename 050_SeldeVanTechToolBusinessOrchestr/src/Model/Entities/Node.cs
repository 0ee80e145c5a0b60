namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents a computer system on an automotive vehicle.
    /// This class is base class for other classes which extends its funcionality.
    /// </summary>
    public class Node
    {
        /// <summary>
        /// Gets or sets node id.
        /// A logical node is identified either by NodeId/NodeName.
        /// </summary>
        public NodeId NodeId { get; set; }
    }
}
