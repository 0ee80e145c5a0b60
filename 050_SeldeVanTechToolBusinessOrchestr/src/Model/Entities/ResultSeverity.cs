namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents the result severity of a Formatted Log details info.
    /// </summary>
    public enum ResultSeverity
    {
        Information = 0,
        Warning = 1,
        Error = 2
    }
}
