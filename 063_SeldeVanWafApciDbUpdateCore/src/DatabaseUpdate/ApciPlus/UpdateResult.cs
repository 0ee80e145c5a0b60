namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus
{
    /// <summary>
    /// Stores the result of an update result.
    /// </summary>
    public enum UpdateResult
    {
        /// <summary>
        /// The successful
        /// </summary>
        Success,

        /// <summary>
        /// The error
        /// </summary>
        Error,

        /// <summary>
        /// The already up to date
        /// </summary>
        AlreadyUpToDate,

        /// <summary>
        /// The partial success
        /// </summary>
        PartialSuccess
    }
}
