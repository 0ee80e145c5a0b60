/*
 * Mutable record of one update: its id, file name, download progress and UpdateState, exposed as
 * IUpdateProgress.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    using HelperClasses.Enums;
    using HelperClasses.Interface;

    public class UpdateProgress : IUpdateProgress
    {
        public int ID { get; set; }
        public string Filename { get; set; }
        public int DownloadProgress { get; set; }
        public UpdateState State { get; set; }
    }
}
