using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Diagnostics;
using SeldeVan.Installer.GUI;


namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    /// <summary>
    /// The view model to setup the ViewModelWindow that handles the UI
    /// </summary>
    public class RestartNowLaterViewModel : ViewModelBase
    {
        #region Fields


        #endregion

        #region Properties

        public RelayCommand<IClosable> RestartNowCommand { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Cionstructor for view model
        /// </summary>
        public RestartNowLaterViewModel()
        {
            RestartNowCommand = new RelayCommand<IClosable>(RestartNowCommandExecute);
        }

        #endregion
        private void RestartNowCommandExecute(IClosable window)
        {
            Process.Start("shutdown", "/r /t 0");
            if (window != null) window.Close();
        }

    }
}
