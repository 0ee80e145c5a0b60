using System.Diagnostics;
using System.Windows.Forms;
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.HelperClasses
{
    #region Using
    /// <summary>
    /// A Utitlity to ensure Techtool is not running.
    /// </summary>
    #endregion
    public static class TTRunning
    {
        #region Using
        /// <summary>
        /// Verifies if Techtool is Runnning.
        /// </summary>
        /// <returns>Returns the result of checking Techtool.</returns>
        #endregion
        public static int CheckTTRunning()
        {
            // Check if TechTool is running
            while (Process.GetProcessesByName("SeldeVan.Baf.Core.Ui").Length > 0)
            {
                if (MessageBox.Show("Tech Tool is about to be automatically modified.\n" + "Please shut down Tech Tool and click Retry to continue.", "Tech Tool Notification", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    return (int)ExitCodes.FailedAbort;
                }
            }
            return (int)ExitCodes.Success;
        }
    }
}
