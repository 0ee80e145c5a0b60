namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Specifies the node that the file set is intended for in accordance with VNP2.0.
    /// </summary>
    public class Tea2NodeId : NodeId
    {
        /// <summary>
        /// Gets or sets node's MID.
        /// </summary>
        public string Mid { get; set; }
    }
}
