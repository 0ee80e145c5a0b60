/*
 * Exposes finish-screen data read straight through from an IFinishedManager. It turns the
 * manager's PropertyChanged names into this view model's own notifications. Nothing is cached:
 * every getter queries the manager, so each raised change makes the view re-read the current
 * manager value.
 */
namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.ObjectModel;
    using GalaSoft.MvvmLight;
    using HelperClasses.Enums;
    using HelperClasses.Interface;

    public class FinishedViewModel : ViewModelBase
    {
        private readonly IFinishedManager finishedManager;

        public FinishedViewModel(IFinishedManager finishedManager, string installerVersion)
        {
            this.finishedManager = finishedManager;
            // From construction on, the view model reacts to manager changes. Names the switch
            // below does not list are ignored.
            this.finishedManager.PropertyChanged += this.OnFinishedManagerPropertyChanged;
            this.InstallerVersion = installerVersion;
        }

        public string InstallerVersion { get; set; }

        public bool IsInstallation
        {
            get
            {
                // True for the Install, Modify and BabyTech states; any other state, such as
                // Uninstall, gives false. It is re-announced when the manager reports State.
                return this.finishedManager.State == InstallationState.Install || this.finishedManager.State == InstallationState.Modify ||
                       this.finishedManager.State == InstallationState.BabyTech;
            }
        }

        [ExcludeFromCodeCoverage]
        public List<Status> InstallationStatuses
        {
            get
            {
                return this.finishedManager.InstallationStatuses;
            }
        }

        [ExcludeFromCodeCoverage]
        public string InstallationResultMessage
        {
            get
            {
                // Calls GetInstallationResultMessage on every read instead of storing the message.
                return this.finishedManager.GetInstallationResultMessage();
            }
        }

        public int InstallationCheckProgress
        {
            get
            {
                return this.finishedManager.InstallationCheckProgress;
            }
        }

        public ObservableCollection<Status> InstallationChecks
        {
            get
            {
                return this.finishedManager.InstallationChecks;
            }
        }

        public bool VerificationFailed
        {
            get
            {
                return this.finishedManager.VerificationFailed;
            }
        }

        private void OnFinishedManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Manager names map onto this view model's names. The manager's
            // InstallationResultMessageUpdated surfaces as InstallationResultMessage. Result
            // message and status updates also re-announce InstallerVersion, which this class sets
            // only in its constructor.
            switch (e.PropertyName)
            {
                case "InstallationResultMessageUpdated":
                    this.RaisePropertyChanged("InstallationResultMessage");
                    this.RaisePropertyChanged("InstallerVersion");
                    break;
                case "InstallationStatuses":
                    this.RaisePropertyChanged("InstallationStatuses");
                    this.RaisePropertyChanged("InstallerVersion");
                    break;
                case "VerificationFailed":
                    this.RaisePropertyChanged("VerificationFailed");
                    break;
                case "InstallationChecks":
                    this.RaisePropertyChanged("InstallationChecks");
                    break;
                case "InstallationCheckProgress":
                    this.RaisePropertyChanged("InstallationCheckProgress");
                    break;
                case "State":
                    this.RaisePropertyChanged("IsInstallation");
                    break;
            }
        }
    }
}
