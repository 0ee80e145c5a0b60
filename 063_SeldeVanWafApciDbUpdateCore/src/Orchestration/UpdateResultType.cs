namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    /// <summary>
    /// Update result type
    /// </summary>
    public enum UpdateResultType
    {
        /// <summary>
        /// The update success
        /// </summary>
        UpdateSuccess,

        /// <summary>
        /// The already up to date
        /// </summary>
        AlreadyUpToDate,

        /// <summary>
        /// The partly updated
        /// </summary>
        PartlyUpdated,

        /// <summary>
        /// The failure
        /// </summary>
        Failure
    }
}
