/*
 * Progress counters and forced flag, copied field by field from the service type by MapToModel.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public class ProcessProgress
    {
        public int Progress { get; set; }
        public int CurrentPatchIndex { get; set; }
        public int TotalPatches { get; set; }
        public bool IsForcedUpdate { get; set; }
    }
}
