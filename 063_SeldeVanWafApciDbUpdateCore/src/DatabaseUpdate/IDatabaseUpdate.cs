using System;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal interface IDatabaseUpdate
    {
        event EventHandler<PatchesDownloadProgressEventArgs> PatchesRequestAndDownloadProgress;
        event EventHandler<PatchesInstallProgressEventArgs> PatchesInstallProgress;

        int GetNumberOfAvailablePatches();

        void StartRequestAndDownloadPatches(bool isForced);

        void CancelRequestAndDownloadPatches();

        void StartPatchesInstall();

        void CancelPatchesInstall();

        void ReportUpdate();

        /// <summary>
        /// Verifies if the data written to the readyforswap database is valid.
        /// </summary>
        /// <returns><c>true</c> if data is valid; otherwise, <c>false</c>.</returns>
        /// <remarks>
        /// This method also deletes the ReadyForSwap database if the
        /// data is invalid.
        /// </remarks>
        bool VerifyReadyForSwapDatabaseIntegrity();
    }
}
