namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using HelperClasses.Interface;
    using Manager;

    /// <summary>
    /// The licence view: the licence text, its acceptance and printing it.
    /// </summary>
    public class LicenceViewModel : ViewModelBase
    {
        private readonly INavigationManager navigationManager;

        public LicenceViewModel(INavigationManager navigationManager)
        {
            this.navigationManager = navigationManager;
            PrintCommand = new RelayCommand(Print);
        }

        /// <summary>
        /// The licence text shipped with the bundle as Licence.txt beside the bootstrapper (empty when absent).
        /// </summary>
        public string LicenceText
        {
            get
            {
                string path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Licence.txt");
                return System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : string.Empty;
            }
        }

        public bool LicenceAccepted
        {
            get { return this.navigationManager.LicenceAccepted; }
            set
            {
                this.navigationManager.LicenceAccepted = value;
                this.RaisePropertyChanged("LicenceAccepted");
            }
        }

        public RelayCommand PrintCommand { get; private set; }

        private void Print()
        {
            new PrintingManager().Print("Licence Agreement", LicenceText, "Tech Tool", this.navigationManager.TechToolVersion);
        }
    }
}
