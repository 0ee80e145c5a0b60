namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Status of the lock of a Node.
    /// </summary>
    public enum NodeLockStatus
    {
        None = 0,
        Ordered = 1,
        Delivered = 2,
        Confirmed = 3
    }
}
