/*
 * Snapshot of update progress: a progress value, the current patch index, the total patch count
 * and whether the update is forced. Properties can only be set by the constructor.
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    public class ProcessProgress : ICloneable
    {
        public ProcessProgress(int progress, int currentPatchIndex, int totalPatches, bool isForcedUpdate)
        {
            Progress = progress;
            CurrentPatchIndex = currentPatchIndex;
            TotalPatches = totalPatches;
            IsForcedUpdate = isForcedUpdate;
        }

        public int Progress { get; private set; }
        public int CurrentPatchIndex { get; private set; }
        public int TotalPatches { get; private set; }
        public bool IsForcedUpdate { get; private set; }

        /// <summary>
        /// All four members are value types, so the copy made through the constructor shares
        /// nothing with this instance.
        /// </summary>
        public object Clone()
        {
            return new ProcessProgress(Progress, CurrentPatchIndex, TotalPatches, IsForcedUpdate);
        }
    }
}
