/*
 * Client-side update snapshot filled by MapToModel, holding the last result, process step and
 * progress for Apci and ApciPlus; any member may be null.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public class DbUpdateStatus
    {
        public UpdateResult LastApciUpdateResult;
        public UpdateResult LastApciPlusUpdateResult;

        public ProcessStep ApciProcessStep { get; set; }
        public ProcessStep ApciPlusProcessStep { get; set; }
        public ProcessProgress ApciPlusDownloadProgress { get; set; }
        public ProcessProgress ApciInstallProgress { get; set; }
        public ProcessProgress ApciPlusInstallProgress { get; set; }
    }
}
