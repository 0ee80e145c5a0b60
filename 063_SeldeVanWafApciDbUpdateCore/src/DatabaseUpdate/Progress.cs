/*
 * Holds a percentage together with the current patch index and the total patch count.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate
{
    internal class Progress
    {
        public int ProgressPercentage { get; set; }

        public int CurrentPatchIndex { get; set; }

        public int TotalPatches { get; set; }
    }
}
