namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    /// <summary>
    /// Denotes the database update process step.
    /// </summary>
    public enum ProcessStep
    {
        /// <summary>
        /// The idle
        /// </summary>
        Idle,

        /// <summary>
        /// The request in progress
        /// </summary>
        RequestInProgress,

        /// <summary>
        /// The download in progress
        /// </summary>
        DownloadInProgress,

        /// <summary>
        /// The install in progress
        /// </summary>
        InstallInProgress,

        /// <summary>
        /// The ready for swap
        /// </summary>
        ReadyForSwap,

        /// <summary>
        /// The swap in progress
        /// </summary>
        SwapInProgress
    }
}
