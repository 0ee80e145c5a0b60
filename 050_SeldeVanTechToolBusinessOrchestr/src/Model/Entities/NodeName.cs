namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Present logical node name. Both node family and type or alternatively the node family and position is required to decide on a suitable calibration parameter transmission. Node Type has a higher priority and overrides the position
    /// </summary>
    public class NodeName
    {
        /// <summary>
        /// Gets or sets node family.
        /// </summary>
        public string Family { get; set; }

        /// <summary>
        /// Gets or sets node type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets node position.
        /// </summary>
        public string Position { get; set; }
    }
}
