/*
 * Plain settable state for a progress display: a busy flag, a value and a background string.
 */
namespace SeldeVan.TechTool2.InstallationCheck.Model
{
    public class ProgressBar
    {
        public bool IsBusy { get; set; }

        public int ProgressValue { get; set; }

        public string StatusBarBackground { get; set; }
    }
}
