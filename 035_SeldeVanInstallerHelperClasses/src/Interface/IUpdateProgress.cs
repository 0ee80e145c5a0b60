using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IUpdateProgress
    {
        int ID { get; set; }

        /// <summary>
        /// The filename of the package to install/download.
        /// </summary>
        string Filename { get; set; }

        /// <summary>
        /// The download progress in percentage.
        /// </summary>
        int DownloadProgress { get; set; }

        /// <summary>
        /// The current state of the package.
        /// </summary>
        UpdateState State { get; set; }
    }
}
