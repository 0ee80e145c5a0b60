using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    /// <summary>
    /// Orchestrator determines what step in the update process is being executed.
    /// </summary>
    public interface IOrchestrator
    {
        /// <summary>
        /// Occurs when the update status changes.
        /// </summary>
        event EventHandler<UpdateStatusEventArgs> UpdateStatus;

        /// <summary>
        /// Gets the status of the update process.
        /// </summary>
        /// <returns></returns>
        IUpdateStatus GetUpdateStatus();

        /// <summary>
        /// Starts the orchestrator.
        /// </summary>
        void Start();

        /// <summary>
        /// Starts the orchestrator.
        /// </summary>
        /// <param name="forced"></param>
        void Start(bool forced);

        /// <summary>
        /// Starts the orchestrator with only the swap request enabled.
        /// </summary>
        void StartSwapOnly();

        /// <summary>
        /// Stops the orchestrator.
        /// </summary>
        void Stop();
    }
}
