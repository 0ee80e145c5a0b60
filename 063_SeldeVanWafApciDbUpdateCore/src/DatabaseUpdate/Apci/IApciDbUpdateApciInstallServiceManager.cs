/*
 * Disposable contract that runs an update from a database path and a patches path, raises install
 * progress events and can be stopped.
 */
using System;
using SeldeVan.Waf.ApciDbUpdate.Apci;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.Apci
{
    internal interface IApciDbUpdateApciInstallServiceManager : IDisposable
    {
        event EventHandler<InstallProgressEventArgs> InstallProgress;
        UpdateResult DoUpdate(string databasePath, string patchesPath);
        void Stop();
    }
}
