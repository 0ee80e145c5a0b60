using System.ComponentModel;
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>
    /// The IProgressBox interface defines which methods are requiered for the progress box dialog.
    /// </summary>
    public interface IProgressBox
    {
        /// <summary>
        /// Shows the progress popup.
        /// </summary>
        /// <param name="windowTitle">The window title.</param>
        /// <param name="cancelButtonText">The cancel button text.</param>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        /// <param name="action">The action to do in the popup.</param>
        /// <param name="arg">The arg.</param>
        /// <param name="wasCancelled">if set to <c>true</c> [was cancelled].</param>
        /// <returns>boolean</returns>       
        bool? ShowProgress(string windowTitle, string cancelButtonText, string message, string header, DoWorkEventHandler action, object arg, out bool wasCancelled);

        /// <summary>
        /// Shows the progress popup.
        /// </summary>
        /// <param name="windowTitle">The window title.</param>
        /// <param name="cancelButtonText">The cancel button text.</param>
        /// <param name="action">The action to do in the popup.</param>
        /// <param name="arg">The arg.</param>
        /// <param name="wasCancelled">if set to <c>true</c> [was cancelled].</param>
        /// <returns>boolean</returns>       
        bool? ShowProgress(string windowTitle, string cancelButtonText, DoWorkEventHandler action, object arg, out bool wasCancelled);
    }
}
