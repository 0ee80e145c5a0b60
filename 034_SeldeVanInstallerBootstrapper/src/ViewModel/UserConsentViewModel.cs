/*
 * Consent screen view model that keeps its two checkbox values in the managers, not locally.
 * UninstallVocom goes to the IInstallationManager and TermsAccepted to the INavigationManager.
 */
namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using GalaSoft.MvvmLight;
    using HelperClasses.Interface;

    public class UserConsentViewModel : ViewModelBase
    {
        private readonly INavigationManager navigationManager;
        private IInstallationManager installationManager;
        private bool uninstallVocom;

        public UserConsentViewModel(INavigationManager navigationManager, IInstallationManager installationManager)
        {
            this.navigationManager = navigationManager;
            this.installationManager = installationManager;
        }

        public bool UninstallVocom
        {
            get
            {
                return this.installationManager.UnistallVocom;
            }

            set
            {
                // Raises the change even when the value is unchanged, unlike TermsAccepted.
                this.installationManager.UnistallVocom = value;
                this.RaisePropertyChanged("UninstallVocom");
            }
        }

        public bool TermsAccepted
        {
            get
            {
                return this.navigationManager.TermsAccepted;
            }

            set
            {
                // Skipping equal values avoids a redundant write to the navigation manager and a
                // redundant notification.
                if (this.navigationManager.TermsAccepted == value)
                {
                    return;
                }

                this.navigationManager.TermsAccepted = value;
                this.RaisePropertyChanged("TermsAccepted");
            }
        }
    }
}
