/*
 * Runs an install under a cancellation token, raises progress events and exposes a nullable
 * UpdateResult.
 */
using System;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install
{
    internal interface IInstallExecutor
    {
        void Execute(CancellationToken cancellationToken);

        event EventHandler<PatchesInstallProgressEventArgs> Progress;

        UpdateResult? Result { get; }
    }
}
