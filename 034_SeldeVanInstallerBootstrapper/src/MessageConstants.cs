/*
 * Holds caption and message texts for dialogs as compile-time constants, in caption and details
 * pairs. Because they are const, their values are copied into any calling assembly when it is
 * built, so changing a text needs those callers rebuilt.
 */
using System.Linq;
using SeldeVan.Installer.HelperClasses;

namespace SeldeVan.Installer.Bootstrapper
{
    /// <summary>
    /// Contains only string constants, and no state.
    /// </summary>
    public static class MessageConstants
    {
        //Problem with Certificate
        public  const string TechToolNotificationCaption = "Tech Tool Notification";
        /// <summary>
        /// Shares the certificate-problem caption declared just above.
        /// </summary>
        public  const string CertificateErrorMessage = "Connection to Central Systems failed due to security certificate problems. Contact helpdesk if the problem remains.";

        //Tech Tool is about to be automatically modified. Please shut down Tech Tool and click Retry to continue

        public  const string TechToolNotificationDetails = "Tech Tool is about to be automatically modified. Please shut down Tech Tool and click Retry to continue";
        /// <summary>
        /// Pairs with DownloadErrorDetails, which asks the user to click Retry.
        /// </summary>
        public  const string DownloadErrorCaption = "Error During Download";
        // Download error
        public  const string DownloadErrorDetails = "An error occurred during download. First check your internet connection and then click Retry.";

        /// <summary>
        /// Caption for checksum failures, and it reuses the download wording for the details text.
        /// </summary>
        public const string ChecksumErrorCaption = "Checksum Error During Download";
        /// <summary>
        /// Its wording names Yes and No, so it only fits a dialog with Yes and No buttons, where No
        /// cancels the install.
        /// </summary>
        public const string DownloadErrorDetailsForMessageBox = "An error occurred during download. First check your internet connection and then click Yes to retry. No will cancel the installation.";
        /// <summary>
        /// Caption for TechToolInstallerRunningWarningDetails, the message that follows.
        /// </summary>
        public const string TechToolInstallerRunningWarning = "Another TechTool Installer running!";

        /// <summary>
        /// Tells the user to wait and try again, and does not offer a Retry button.
        /// </summary>
        public const string TechToolInstallerRunningWarningDetails = "Another TechTool Installer is already running in the background. Please wait for it to finish(this may take some time) and try again.";
        /// <summary>
        /// Same text as TechToolNotificationDetails except for the final period.
        /// </summary>
        public  const string TechToolAutomaticUpdateWarning =  "Tech Tool is about to be automatically modified. Please shut down Tech Tool and click Retry to continue.";
        /// <summary>
        /// Shown when the installer is not run as an administrator.
        /// </summary>
        public  const string TechToolAdministratorWarning =  "To install Tech Tool you must be an administrator. Log in as an administrator to run the installation.";
        /// <summary>
        /// Directs the user to Client Update when updates are still pending.
        /// </summary>
        public  const string TechToolUpdatesPendingWarning = "Updates are Pending. Please restart patching from Client Update.";

    }
}
