namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System.ServiceProcess;
    using GalaSoft.MvvmLight;

    /// <summary>
    /// The CLUP service mode view: whether the update services start automatically or manually.
    /// </summary>
    public class ClupServiceModeViewModel : ViewModelBase
    {
        public bool Automatic
        {
            get { return Bootstrapper.ClupServiceMode == ServiceStartMode.Automatic; }
            set
            {
                if (value)
                {
                    Bootstrapper.ClupServiceMode = ServiceStartMode.Automatic;
                }
                this.RaisePropertyChanged("Automatic");
                this.RaisePropertyChanged("Manual");
            }
        }

        public bool Manual
        {
            get { return Bootstrapper.ClupServiceMode == ServiceStartMode.Manual; }
            set
            {
                if (value)
                {
                    Bootstrapper.ClupServiceMode = ServiceStartMode.Manual;
                }
                this.RaisePropertyChanged("Automatic");
                this.RaisePropertyChanged("Manual");
            }
        }
    }
}
