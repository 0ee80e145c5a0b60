/*
 * Welcome screen view model whose text and uninstall flag follow the IStateManager's State. It
 * also shows the client id.
 */
namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using GalaSoft.MvvmLight;
    using HelperClasses;
    using System.Diagnostics.CodeAnalysis;
    using HelperClasses.Enums;
    using HelperClasses.Interface;

    public class WelcomeViewModel : ViewModelBase
    {
        private readonly IStateManager stateManager;

        [ExcludeFromCodeCoverage]
        public WelcomeViewModel(IStateManager stateManager, string installerVersion)
        {
            this.InstallerVersion = installerVersion;
            this.stateManager = stateManager;
            this.stateManager.PropertyChanged += this.OnStateManagerPropertyChanged;
        }

        public string InstallerVersion { get; set; }

        public string WelcomeText
        {
            get
            {
                // Only the Install state yields the install text; every other state, not just
                // Uninstall, yields the uninstall text.
                bool installation = this.stateManager.State == InstallationState.Install;
                if (installation)
                {
                    return "The latest version of Tech Tool will be installed on your computer. Click next to continue.";
                }

                return "Tech Tool will be uninstalled from your computer. Click next to continue.";
            }
        }

        public string ClientID
        {
            get
            {
                // Creates a ClientIDProvider and queries it on every read, so nothing is cached.
                return new ClientIDProvider().GetClientID();
            }
        }

        public bool Uninstalling { get; set; }
        public override void Cleanup()
        {
            this.stateManager.PropertyChanged -= this.OnStateManagerPropertyChanged;
            base.Cleanup();
        }
        private void OnStateManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // WelcomeText is refreshed on any State change. Uninstalling changes only for Install
            // or Uninstall; other states keep its last value. It starts false and is not derived
            // from the state at construction.
            if (e.PropertyName == "State")
            {
                this.RaisePropertyChanged("WelcomeText");
                if (this.stateManager.State == InstallationState.Install)
                {
                    this.Uninstalling = false;
                    this.RaisePropertyChanged("Uninstalling");
                }
                if (this.stateManager.State == InstallationState.Uninstall)
                {
                    this.Uninstalling = true;
                    this.RaisePropertyChanged("Uninstalling");

                }
            }
        }
    }
}
