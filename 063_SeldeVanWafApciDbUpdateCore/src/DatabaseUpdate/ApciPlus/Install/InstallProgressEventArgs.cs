/*
 * Carries one progress report from DataInstaller: a percentage (0 at the start of Update), the
 * index of the patch being applied and the total number of applicable patches.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install
{
    internal class InstallProgressEventArgs : EventArgs
    {
        public int Progress { get; private set; }

        public int CurrentPatch { get; private set; }

        public int TotalNumberOfPatches { get; private set; }

        public InstallProgressEventArgs(int progress, int currentPatch, int totalNumberOfPatches)
        {
            Progress = progress;
            CurrentPatch = currentPatch;
            TotalNumberOfPatches = totalNumberOfPatches;
        }
    }
}
