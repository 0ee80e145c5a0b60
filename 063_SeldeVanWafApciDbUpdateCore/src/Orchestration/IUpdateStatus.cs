namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    /// <summary>
    /// Provides an abstraction to general information about update status.
    /// </summary>
    public interface IUpdateStatus
    {
        /// <summary>
        /// Gets the update step.
        /// </summary>
        /// <value>
        /// The update step.
        /// </value>
        ProcessStep ProcessStep { get; }

        /// <summary>
        /// Gets the last update type.
        /// </summary>
        /// <value>
        /// The last update type.
        /// </value>
        UpdateResult LastUpdateResult { get; }

        /// <summary>
        /// Gets the current progress.
        /// </summary>
        /// <value>
        /// The current progress.
        /// </value>
        ProcessProgress CurrentProgress { get; }
    }
}
