using System;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;
using SeldeVan.Waf.ApciDbUpdate.Core.SwapLogic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal interface IOrchestratorContext
    {
        IDatabaseFilesManager DatabaseFilesManager { get; }
        IDatabaseUpdate DatabaseUpdate { get; }
        ISwapLogic SwapLogic { get; }
        IOrchestratorContextSettings Settings { get; }
        WaitHandle PushedUpdateRequested { get; }
        WaitHandle ForcedUpdateRequested { get; }
        WaitHandle SwapOnlyUpdateRequested { get; }
        Common.DatabaseGeneration DatabaseGeneration { get; }
        CancellationToken CloseRequested { get; }

        event EventHandler<ContextStatusEventArgs> ContextStatus;

        void ReadyForSwap();
        void SwapInProcess();

        /// <summary>
        /// Starts the pushed update process.
        /// </summary>
        void StartPushedUpdateProcess();

        /// <summary>
        /// Pushed update failed. Either due to error or timeout.
        /// </summary>
        void PushedUpdateFailed();

        /// <summary>
        /// Starts the forced update process.
        /// </summary>
        void StartForcedUpdateProcess();

        /// <summary>
        /// Goes to idle step.
        /// </summary>
        void Idle();

        /// <summary>
        /// Determines whether [was last update a failed pushed update].
        /// </summary>
        /// <returns></returns>
        bool WasLastUpdateAFailedPushedUpdate();
    }
}
