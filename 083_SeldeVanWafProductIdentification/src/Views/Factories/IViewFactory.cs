using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using System.Collections.ObjectModel;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.Factories
{
    public interface IViewFactory
    {
        /// <summary>
        /// Creates the recall remote software download dialog.
        /// </summary>
        /// <returns>recall remote software download dialog</returns>
        IDialog CreateRecallRemoteSoftwareDownloadDialog(ObservableCollection<INode> nodes);

        /// <summary>
        /// Creates the pending remote software download warning.
        /// </summary>
        /// <returns>pending rsd warning</returns>
        IDialog CreatePendingRemoteSoftwareDownloadWarningView();

        /// <summary>
        /// Creates the pending remote software download reminder.
        /// </summary>
        /// <returns>pending rsd reminder</returns>
        IDialog CreatePendingRemoteSoftwareDownloadReminderView();

        /// <summary>
        /// Creates the waiting dialog.
        /// </summary>
        /// <returns>waiting dialog.</returns>
        IDialog CreateWaitingDialog();
    }
}
