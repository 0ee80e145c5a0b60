using System;
using System.Windows;
using SeldeVan.Installer.Bootstrapper.ViewModel;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper
{
    /// <summary>
    /// The one network error dialog: the caller is told whether to retry (true) or cancel (false).
    /// </summary>
    public partial class NetworkErrorMessageDialog : Window, INetworkErrorMessageDialog
    {
        private static NetworkErrorMessageDialog instance;
        private Action<bool> callBack;

        private NetworkErrorMessageDialog()
        {
            InitializeComponent();
        }

        public static NetworkErrorMessageDialog GetInstance()
        {
            return instance ?? (instance = new NetworkErrorMessageDialog());
        }

        public void ShowDialog(Action<bool> callBack)
        {
            this.callBack = callBack;
            DataContext = new ViewModelLocator().NetworkErrorViewModel;
            ShowDialog();
        }

        public void CloseDialog()
        {
            instance = null;
            Close();
        }

        public void RetryConnection()
        {
            Answer(true);
        }

        public void CancelConnection()
        {
            Answer(false);
        }

        private void Answer(bool retry)
        {
            var answer = callBack;
            callBack = null;
            CloseDialog();
            if (answer != null)
            {
                answer(retry);
            }
        }
    }
}
