namespace SeldeVan.TechTool2.TTRemoval.Entities
{
    public enum OperationStatus
    {
        /// <summary>
        /// Operation has not yet started execution.
        /// </summary>
        Pending,

        /// <summary>
        /// Operation has failed execution.
        /// </summary>
        Failed,

        /// <summary>
        /// Operation has succeeded execution.
        /// </summary>
        Succeeded,

        /// <summary>
        /// Operation has already been executed.
        /// </summary>
        AlreadyDone,

        /// <summary>
        /// Operation is currently executing.
        /// </summary>
        Executing
    }
}
