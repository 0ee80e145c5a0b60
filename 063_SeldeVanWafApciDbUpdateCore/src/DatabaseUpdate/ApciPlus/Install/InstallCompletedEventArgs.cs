/*
 * Carries the final UpdateResult of an install run and the patch total, which InstallExecutor
 * reports as both current index and total.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install
{
    internal class InstallCompletedEventArgs : EventArgs
    {
        public UpdateResult Result { get; private set; }

        public int TotalNumberOfPatches { get; private set; }

        public InstallCompletedEventArgs(UpdateResult result, int totalNumberOfPatches)
        {
            Result = result;
            TotalNumberOfPatches = totalNumberOfPatches;
        }
    }
}
