namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System.Collections.ObjectModel;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using HelperClasses.Interface;

    /// <summary>
    /// The error view: the errors the requirement checks found.
    /// </summary>
    public class ErrorViewModel : ViewModelBase
    {
        private readonly IErrorManager errorManager;

        public ErrorViewModel(IErrorManager errorManager)
        {
            this.errorManager = errorManager;
        }

        public ObservableCollection<string> ErrorList
        {
            get { return this.errorManager.ErrorList; }
        }

        public RelayCommand LaunchUninstallationCommand
        {
            get { return this.errorManager.LaunchUninstallationCommand; }
        }
    }
}
