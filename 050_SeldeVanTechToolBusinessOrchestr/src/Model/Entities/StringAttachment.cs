namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Report attachment as string
    /// </summary>
    public class StringAttachment : ReportAttachment
    {
        /// <summary>
        /// Gets or sets content of the report
        /// </summary>
        public string Content { get; set; }
    }
}
