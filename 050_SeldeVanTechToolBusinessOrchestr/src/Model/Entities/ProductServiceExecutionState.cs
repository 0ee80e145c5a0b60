namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{

    /// <summary>
    /// Describes the execution state of a given ProductService service request.
    /// </summary>
    public enum ProductServiceExecutionState
    {
        Waiting = 0,
        Working = 1,
        Finished = 2
    }
}
