namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Describes the status of a file transfer operation.
    /// </summary>
    public enum FileTransferStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Completed = 2,
        Paused = 3,
        Cancelled = 4,
        Error = 5
    }
}
