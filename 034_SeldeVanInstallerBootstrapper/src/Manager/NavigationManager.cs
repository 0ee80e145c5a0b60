/*
 * Drives the installer wizard's page flow. It keeps an ordered set of view states keyed by page
 * number, tracks the current key, and passes the selected view state to the view-state manager for
 * display. The three footer commands follow whatever button type the current view puts in each
 * slot: clicks are dispatched by type to move forward or back, cancel or finish, and whether a
 * button is enabled is decided by a chain of rules that read the login, installation, update,
 * type-selection and finished managers. Error, finish and uninstall requests jump straight to a
 * view found by its action type, after rewriting headers or buttons. ManagerFactory.Build calls
 * InitializeViews once, right after construction, before any navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using SeldeVan.Installer.Bootstrapper.WindowsServiceOperation;
using SeldeVan.Installer.GUI;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Installer.HelperClasses;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// The Navigation manager
    /// </summary>
    public class NavigationManager : ManagerBase, INavigationManager
    {
        private readonly IViewStateManager viewStateManager;
        private readonly ILoginManager loginManager;
        private readonly ISybeNiaSynchronizationManager sybeNiaSynchronizationManager;
        private readonly IUpdateManager updateManager;
        private readonly IInstallationManager installationManager;
        private readonly IInstallationTypeSelectionManager installationTypeSelectionManager;
        private readonly IErrorManager errorManager;
        private readonly IFinishedManager finishedManager;
        /// <summary>
        /// Holds the service-mode manager passed in as clientNotificationsManager; nothing else in
        /// this class reads it.
        /// </summary>
        private readonly IClupServiceModeManager clientUpdateNotificationsManager;
        /// <summary>
        /// Keys are page numbers, from 1 to 10 as ManagerFactory builds them. Index-based
        /// navigation assumes the keys run from 1 with no gaps, because CanNext compares the
        /// current key with the entry count.
        /// </summary>
        internal SortedDictionary<int, IViewState> views;
        /// <summary>
        /// Used directly as a key into views, not as a position, so it must always name an existing
        /// key; it starts at 1, the first view.
        /// </summary>
        internal int CurrentViewIndex;
        /// <summary>
        /// One-shot flag for NavigateToErrorView: the error view's third button is switched to Ok
        /// only on the first upgrade-removal visit.
        /// </summary>
        internal bool ShowNextButton;

        /// <summary>
        /// Set by the caller. Together with a Completed finished state, it gates the service
        /// configuration and restart steps on Finish.
        /// </summary>
        public bool InstallationSucceeded { get; set; }

        #region Constructor

        /// <summary>
        /// Initializes an new instance of the <see cref="NavigationManager"/> class.
        /// </summary>
        public NavigationManager(SortedDictionary<int, IViewState> views, IViewStateManager viewStateManager, ILoginManager loginManager,
            ISybeNiaSynchronizationManager sybeNiaSynchronizationManager, IUpdateManager updateManager, IInstallationManager installationManager,
            IInstallationTypeSelectionManager installationSelectionManager, IClupServiceModeManager clientNotificationsManager, IErrorManager errorManager,
            IFinishedManager finishedManager, string techToolVersion)
        {
            this.views = views;
            this.viewStateManager = viewStateManager;
            this.loginManager = loginManager;
            this.sybeNiaSynchronizationManager = sybeNiaSynchronizationManager;
            this.updateManager = updateManager;
            this.installationManager = installationManager;
            this.finishedManager = finishedManager;
            installationTypeSelectionManager = installationSelectionManager;
            clientUpdateNotificationsManager = clientNotificationsManager;
            this.errorManager = errorManager;

            TechToolVersion = techToolVersion;

            // Each command's CanExecute is re-evaluated against the button type currently in that
            // slot, so the same command can mean Next on one page and Finish on another.
            FooterButton1Command = new RelayCommand(FooterButton1Click,CanFooterButton1Click);
            FooterButton2Command = new RelayCommand(FooterButton2Click, CanFooterButton2Click);
            FooterButton3Command = new RelayCommand(FooterButton3Click, CanFooterButton3Click);

           CurrentViewIndex = 1;
           ShowNextButton = true;
        }

        #endregion Constructor

        #region Events

        /// <summary>
        /// Raised by Cancel1, by every Finish click and by external callers; the window owner is
        /// expected to close on it.
        /// </summary>
        public event EventHandler CloseRequested;

        #endregion Events

        #region DelegateCommands

        public RelayCommand FooterButton1Command { get; private set; }
        public RelayCommand FooterButton2Command { get; private set; }
        public RelayCommand FooterButton3Command { get; private set; }

        #endregion DelegateCommands

        #region Properties

        /// <summary>
        /// Set by the licence and consent pages; they gate the Ok and Next buttons in
        /// CanFooterButtonClick.
        /// </summary>
        public bool LicenceAccepted { get; set; }
        public bool TermsAccepted { get; set; }

        /// <summary>
        /// Appended to the uninstall and failure headers. ManagerFactory passes its own value,
        /// which it sets while building the type-selection manager.
        /// </summary>
        public string TechToolVersion { get; set; }
        #endregion Properties


        #region Methods

        /// <summary>
        /// Creates and Registers the Views
        /// </summary>
        public virtual void InitializeViews()
        {
            // Must run only once per instance: each call adds another subscription, so a second
            // call would deliver each callback to the view twice.
            foreach (var kvp in views)
            {
                IViewState state = kvp.Value;
                // Views whose DataContext is not an IViewModel, or that do not implement IView,
                // are skipped and get no message callback.
                var viewModel = state.View().DataContext as IViewModel;
                if (viewModel != null)
                {
                    var view = state.View() as IView;

                    if (view != null)
                    {
                        viewModel.ViewShowMessageWithCallback += view.OnViewModelViewCallbackEvent;
                    }
                }
            }
        }

        /// <summary>
        /// On Footer button click
        /// </summary>
        /// <param name="type">Type of Footer button</param>
        public void OnFooterClick(FooterButtonType type)
        {
            switch (type)
            {
                // Ok and Next both advance one page. Which one a page shows only matters for the
                // CanExecute rules.
                case FooterButtonType.Ok:
                case FooterButtonType.Next:
                    Next();
                    break;
                case FooterButtonType.Back:
                    Back();
                    break;
                case FooterButtonType.Cancel:
                    // Declining the confirmation does nothing. Confirming only cancels the running
                    // installation and update; the window stays open.
                    if (MessageBox.Show("Are you sure you want to cancel?", "Cancel Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        installationManager.Cancel();
                        updateManager.Cancel();
                    }
                    break;
                // Cancel1 stops the synchronization and closes without asking.
                case FooterButtonType.Cancel1:
                    sybeNiaSynchronizationManager.CancelSync();
                    RaiseCloseRequested();
                    break;
                case FooterButtonType.Finish:
                    // Services and restart are handled only after a successful, completed
                    // installation. In every other case the Finish button just closes.
                    if (finishedManager.State == InstallationState.Completed && InstallationSucceeded)
                        {
                            // In Manual mode both services are stopped first and then set to
                            // Manual start. Otherwise both are set to Automatic without being
                            // stopped.
                            if (Bootstrapper.ClupServiceMode == ServiceStartMode.Manual)
                            {
                                StopServices.StopClupAndFidoService();
                                WindowsServiceConfiguration.ChangeWindowsServiceConfiguration(
                                    "SeldeVan.Fido.Agent.Service.exe",
                                    ServiceStartMode.Manual);
                                WindowsServiceConfiguration.ChangeWindowsServiceConfiguration(
                                    "SeldeVan.CLUP.Agent.Host.exe",
                                    ServiceStartMode.Manual);
                            }
                            else
                            {
                                WindowsServiceConfiguration.ChangeWindowsServiceConfiguration(
                                    "SeldeVan.CLUP.Agent.Host.exe",
                                    ServiceStartMode.Automatic);
                                WindowsServiceConfiguration.ChangeWindowsServiceConfiguration(
                                    "SeldeVan.Fido.Agent.Service.exe",
                                    ServiceStartMode.Automatic);
                            }

                            // A mandatory reboot shows an information box and then restarts the
                            // machine. Otherwise the user chooses in a modal popup.
                            if (Bootstrapper.RebootMandatory)
                            {
                                MessageBox.Show(
                                    "A computer restart is necessary in order to apply all needed changes. Close all other applications and click OK to continue.",
                                    "Computer Restart Required",
                                    MessageBoxButton.OK, MessageBoxImage.Information);
                                Utilities.RebootComputer();
                            }
                            else
                            {
                                var restartPopup = new RestartNowOrLater();
                                restartPopup.ShowDialog();
                            }
                        }
                    // Runs after the restart handling, whatever its outcome, so Finish always
                    // requests the window to close.
                    RaiseCloseRequested();
                    break;
            }
        }

        /// <summary>
        /// Navigates the views to uninstall
        /// </summary>
        public void NavigateToUninstall()
        {
            int i = 1;
            foreach (KeyValuePair<int, IViewState> keyValuePair in views)
            {
                IViewState state = keyValuePair.Value;
                // Only headers and footer slots are rewritten, matched by action type, so every
                // Welcome, Removal or Login view gets the change. The footer changes take effect
                // when the view is next shown.
                if (state.ActionType == ActionType.Welcome)
                {
                    state.Header = "Uninstall Tech Tool";
                } 
                
                if (state.ActionType == ActionType.Removal)
                {
                    state.Header = "Uninstalling Tech Tool " + TechToolVersion;
                    state.FooterButton3 = FooterButtonType.Finish;
                }

                if (state.ActionType == ActionType.Login)
                {
                    state.Header = "Send unsent reports";
                    state.FooterButton2 = FooterButtonType.Upload;
                    state.FooterButton3 = FooterButtonType.Next;
                }

                i++;
            }

            // Jumps directly to key 2, skipping the first view, which ManagerFactory fills with
            // the error page.
            CurrentViewIndex = 2;
            NavigateToCurrentView();
        }

        public void ChangeHeader(string header, int index)
        {
            // Index is a key into views. A key that is not present makes the SortedDictionary
            // indexer throw KeyNotFoundException before the GUI is flushed.
            views[index].Header = header;
            viewStateManager.FlushGUI();
        }

        /// <summary>
        /// Navigates to finish screen
        /// </summary>
        public void NavigateToFinish()
        {
            // Counts positions in key order, so the index found equals the view's key only while
            // the keys start at 1 and have no gaps.
            int i = 1;

            foreach (var state in views)
            {
                // Only the first Finished view is used, and its header is always rewritten as a
                // failure. With no Finished view, nothing changes.
                if (state.Value.ActionType == ActionType.Finished)
                {
                    state.Value.Header = "Failed to setup Tech Tool " + TechToolVersion;
                    CurrentViewIndex = i;
                    NavigateToCurrentView();
                    return;
                }
                i++;
            }
        }

        /// <summary>
        /// Navigates to error view
        /// </summary>
        public void NavigateToErrorView()
        {
            int i = 1;
            foreach (var state in views)
            {
                // When an upgrade removal is pending, the error view becomes current by index and
                // the GUI is only flushed, without SetCurrentView. Otherwise the first error view
                // is shown normally.
                if (errorManager.DoUpgradeTTRemoval && state.Value.ActionType == ActionType.ErrorView)
                {
                    if (ShowNextButton)
                    {
                        if (state.Value.ActionType == ActionType.ErrorView)
                        {
                            state.Value.FooterButton3 = FooterButtonType.Ok;
                            ShowNextButton = false;
                        }
                    }
                    CurrentViewIndex = i;
                    viewStateManager.FlushGUI();
                    return;
                }
                else 
                {
                    if (state.Value.ActionType == ActionType.ErrorView)
                    {
                        CurrentViewIndex = i;
                        NavigateToCurrentView();
                        return;
                    }
                }
                i++;
            }

        }

        /// <summary>
        /// Public entry for advancing. It follows the same CanNext and upgrade-removal rules as the
        /// Next button.
        /// </summary>
        public void NavigateToNext()
        {
            Next();

        }

        public void NavigateToNext(TimeSpan timeToWait)
        {
            // Captures the index at scheduling time. If anything navigates before the delay ends,
            // the indexes differ and the delayed advance is dropped. Example: scheduled on page 3,
            // the user goes back to page 2, and nothing happens.
            int currentIndex = CurrentViewIndex;
            Task.Factory.StartNew(() =>
            {
                    // Sleeps on the task's thread, so Next and the resulting SetCurrentView run
                    // off the calling thread.
                    Thread.Sleep(timeToWait);
                    if (currentIndex == CurrentViewIndex) Next();
            });
        }

        /// <summary>
        /// Raise Close Request.
        /// </summary>
        public void RaiseCloseRequested()
        {
            // With no subscribers the request is silently dropped.
            if (CloseRequested != null)
            {
                CloseRequested(this, new EventArgs());
            }
        }

        #endregion Methods

        #region Private Methods

        /// <summary>
        /// Back to previous view
        /// </summary>
        private void Back()
        {
            // Does nothing on the first page or when no views are loaded.
            if (!CanBack()) return;
            CurrentViewIndex--;
            // During an install the consent page is skipped going backward: if the step back lands
            // on a UserConsent view, it steps once more. For example, going back from 6 onto a
            // consent view at 5 ends at 4.
            if (installationManager.InstallationLaunchAction.Equals(LaunchAction.Install))
            {
                if (views[CurrentViewIndex].ActionType == ActionType.UserConsent)
                {
                    CurrentViewIndex--;
                }
            }
            NavigateToCurrentView();
        }

        /// <summary>
        /// View Next view
        /// </summary>
        private void Next()
        {
            if (!CanNext()) return;
            // While an upgrade removal is pending the wizard does not advance. The error view's
            // third button becomes Upload and the current view is shown again.
            if (errorManager.DoUpgradeTTRemoval)
            {
                foreach (var state in views)
                {
                    if (state.Value.ActionType == ActionType.ErrorView)
                    {
                        state.Value.FooterButton3 = FooterButtonType.Upload;
                    }
                }
            }
            else
            {
                // CanNext has already guaranteed the key is below the view count, so the
                // incremented key exists when the keys run from 1 with no gaps.
                CurrentViewIndex++;
            }
            NavigateToCurrentView();
        }

        /// <summary>
        /// Navigate to current view
        /// </summary>
        public  void NavigateToCurrentView()
        {
                // Throws KeyNotFoundException if CurrentViewIndex is not a key in views.
                viewStateManager.SetCurrentView(views[CurrentViewIndex]);
        }


        /// <summary>
        /// Each slot handler reads the slot's current button type from the view-state manager and
        /// dispatches it, so one handler serves every type.
        /// </summary>
        private void FooterButton1Click()
        {
            OnFooterClick(viewStateManager.FooterButton1);
        }

        private void FooterButton2Click()
        {
            OnFooterClick(viewStateManager.FooterButton2);
        }

        private void FooterButton3Click()
        {
            OnFooterClick(viewStateManager.FooterButton3);
        }

        internal bool CanFooterButton1Click()
        {
            return CanFooterButtonClick(viewStateManager.FooterButton1);
        }

        internal bool CanFooterButton2Click()
        {
            return CanFooterButtonClick(viewStateManager.FooterButton2);
        }

        internal bool CanFooterButton3Click()
        {
            return CanFooterButtonClick(viewStateManager.FooterButton3);
        }

        private bool CanFooterButtonClick(FooterButtonType type)
        {
            // The rules are checked in order and the first match decides. A type no rule names
            // falls through to the busy check at the end.
            if (viewStateManager.ActionType == ActionType.LicenceAgreement && type == FooterButtonType.Ok)
            {
                return LicenceAccepted;
            }
            if (viewStateManager.ActionType == ActionType.UserConsent && type == FooterButtonType.Next)
            {
                return TermsAccepted;
            }
            if (viewStateManager.ActionType == ActionType.Login)
            {
                if (type == FooterButtonType.Ok || type == FooterButtonType.Next)
                {
                    return loginManager.User.Authenticated;
                }
            }

            // On the Removal page, Cancel is disabled while the installation is interrupted or
            // while the installation message equals "Adobe Reader".
            if (viewStateManager.ActionType == ActionType.Removal && type == FooterButtonType.Cancel)
            {
                if (installationManager.InstallationInterrupted)
                {
                    return false;
                }
                if (installationManager.InstallationMessage == "Adobe Reader")
                {
                    return false;
                }
            }

            // During an uninstall, Cancel on the Removal page is enabled only while the
            // installation manager is busy.
            if (viewStateManager.ActionType == ActionType.Removal && type == FooterButtonType.Cancel
                && installationManager.InstallationLaunchAction == LaunchAction.Uninstall &&
                !installationManager.IsBusy)
            {
                return false;
            }

            if (viewStateManager.ActionType == ActionType.InstallationType &&
                type == FooterButtonType.Ok)
            {
                // Ok on the type page needs at least one type marked for install. An empty list
                // disables it.
                return installationTypeSelectionManager.InstallationTypes.Any(x => x.Install);
            }

            // Finish is governed by verification on every page except Removal. On Removal it falls
            // through to the busy check.
            if (viewStateManager.ActionType != ActionType.Removal &&
                type == FooterButtonType.Finish)
            {
                return finishedManager.IsNotVerifying;
            }

            // Outside the Removal page, Cancel is always available, even while work is running.
            if (type == FooterButtonType.Cancel)
            {
                return true;
            }

            // Every other button is enabled only while neither the update nor the installation
            // manager is busy.
            return !updateManager.IsBusy && !installationManager.IsBusy;
        }

        /// <summary>
        /// Check whether it is able to back
        /// </summary>
        /// <returns>True if the previous view is available</returns>
        private bool CanBack()
        {
            if (!ViewsLoaded()) return false;
            return CurrentViewIndex != 1;
        }

        /// <summary>
        /// Check whether it is able to next
        /// </summary>
        /// <returns>True if the next view is available</returns>
        private bool CanNext()
        {
            if (!ViewsLoaded()) return false;
            // Treats the count as the last key, so with 10 views Next stops at key 10.
            return CurrentViewIndex != views.Count;
        }

        /// <summary>
        /// Check whether the views are loaded
        /// </summary>
        /// <returns>True if they are loaded</returns>
        private bool ViewsLoaded()
        {
            // A null or empty view set disables both Back and Next.
            if (views == null) return false;
            return !(views.Count == 0);
        }
        #endregion Private Methods
    }
}
