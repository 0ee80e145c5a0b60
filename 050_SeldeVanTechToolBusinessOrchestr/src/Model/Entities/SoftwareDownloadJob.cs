namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// API of the ISWM to be used when reporting about a completed update
    /// (or a failure) of the software.Software transfer is always started by the ISWM indirectly
    /// by invoking this endpoint
    /// </summary>
    public class SoftwareDownloadJob
    {
        /// <summary>
        /// Gets or sets eswmid to report the status
        /// </summary>
        public string EswmId { get; set; }

        /// <summary>
        /// Gets or sets product being updated
        /// </summary>
        public Product Product { get; set; }

        /// <summary>
        /// Gets or sets node to be updated
        /// </summary>
        public NodeId NodeId { get; set; }

        /// <summary>
        /// Gets or sets update operation to be performed
        /// </summary>
        public TransferType TransferType { get; set; }
    }
}
