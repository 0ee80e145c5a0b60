namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System.ServiceProcess;
    using System.Windows.Input;
    using Commands;
    using GalaSoft.MvvmLight;

    /// <summary>
    /// The CLUP service mode view: whether the update services start automatically or manually.
    /// </summary>
    public class ClupServiceModeViewModel : ViewModelBase
    {
        public ClupServiceModeViewModel()
        {
            SetServiceModeCommand = new ClupServiceModeCommand(SetServiceMode, mode => mode is ServiceStartMode);
        }

        /// <summary>
        /// Sets the start mode given as the command parameter.
        /// </summary>
        public ICommand SetServiceModeCommand { get; private set; }

        public bool Automatic
        {
            get { return Bootstrapper.ClupServiceMode == ServiceStartMode.Automatic; }
        }

        public bool Manual
        {
            get { return Bootstrapper.ClupServiceMode == ServiceStartMode.Manual; }
        }

        private void SetServiceMode(object mode)
        {
            Bootstrapper.ClupServiceMode = (ServiceStartMode)mode;
            this.RaisePropertyChanged("Automatic");
            this.RaisePropertyChanged("Manual");
        }
    }
}
