namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// API of the ISW to be used when reporting about a completed update (or a failure) of the
    /// software. Software transfer is always started by the ISW indirectly by invoking this endpoint.
    /// </summary>
    public class ResultDetails
    {
        /// <summary>
        /// Gets or sets a flag of a result in the download job. The result can be "Success", "Information", "Partial success", "Hardware error", "Software error", "Transfer error", "Flash security error", "Version missmatch", "Activation aborted", "Software invalid", "Software not supported", "Timeout" and so on.
        /// </summary>
        public ResultSeverity Result { get; set; }

        /// <summary>
        /// Gets or sets result code
        /// </summary>
        public int ResultCode { get; set; }

        /// <summary>
        /// Gets or sets result description
        /// </summary>
        public string Description { get; set; }
    }
}
