namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Contains report attachment
    /// </summary>
    public abstract class ReportAttachment
    {
        /// <summary>
        /// Gets or sets the source business service of the report
        /// </summary>
        public string SourceBusinessService { get; set; }
    }
}
