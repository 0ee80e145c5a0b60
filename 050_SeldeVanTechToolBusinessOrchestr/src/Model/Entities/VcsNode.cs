namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents a computer systems on an automotive vehicle that
    /// is conected to the network.
    /// </summary>
    public class VcsNode : Node
    {
        /// <summary>
        /// Gets or sets lock information.
        /// </summary>
        public LockInformation LockInformation { get; set; }

        /// <summary>
        /// Gets flag which indicates if a VCS node is locked.
        /// </summary>
        public bool IsLocked { get { return this.LockInformation != null; } }
    }
}
