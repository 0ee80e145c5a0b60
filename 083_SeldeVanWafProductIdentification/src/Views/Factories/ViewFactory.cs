/*
 * Creates the remote software download dialogs behind IViewFactory, so callers get an IDialog
 * without depending on concrete view types. Each method builds a new view and sets its Owner to
 * the window given to the constructor. In WPF this keeps the dialog above that window and
 * minimises or closes it together with its owner.
 */
using System.Collections.ObjectModel;
using System.Windows;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.Factories
{
    internal class ViewFactory : IViewFactory
    {
        /// <summary>
        /// Shared by every dialog this factory creates and stored exactly as passed in.
        /// </summary>
        private readonly Window owner;

        public ViewFactory(Window owner)
        {
            this.owner = owner;
        }

        public IDialog CreatePendingRemoteSoftwareDownloadReminderView()
        {
            PendingRemoteSoftwareDownloadReminderView pendingRemoteSoftwareDownloadReminderView = new PendingRemoteSoftwareDownloadReminderView();
            pendingRemoteSoftwareDownloadReminderView.Owner = this.owner;
            return pendingRemoteSoftwareDownloadReminderView;
        }

        public IDialog CreatePendingRemoteSoftwareDownloadWarningView()
        {
            PendingRemoteSoftwareDownloadWarningView pendingRemoteSoftwareDownloadWarningView = new PendingRemoteSoftwareDownloadWarningView();
            pendingRemoteSoftwareDownloadWarningView.Owner = this.owner;
            return pendingRemoteSoftwareDownloadWarningView;
        }

        /// <summary>
        /// The caller's node collection is handed to the view's constructor.
        /// </summary>
        public IDialog CreateRecallRemoteSoftwareDownloadDialog(ObservableCollection<INode> nodes)
        {
            RecallRemoteSoftwareDownloadView recallRemoteSoftwareDownloadView = new RecallRemoteSoftwareDownloadView(nodes);
            recallRemoteSoftwareDownloadView.Owner = this.owner;
            return recallRemoteSoftwareDownloadView;
        }

        /// <summary>
        /// Sets the same owner as the other dialogs, so the waiting dialog stays in front of the
        /// main window.
        /// </summary>
        public IDialog CreateWaitingDialog()
        {
            WaitingRecallRemoteSoftwareDownloadView waitingRecallRemoteSoftwareDownloadView = new WaitingRecallRemoteSoftwareDownloadView();
            waitingRecallRemoteSoftwareDownloadView.Owner = this.owner;
            return waitingRecallRemoteSoftwareDownloadView;
        }
    }
}
