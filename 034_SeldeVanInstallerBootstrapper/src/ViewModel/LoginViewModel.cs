namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System.ComponentModel;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;
    using HelperClasses.Interface;

    /// <summary>
    /// The login view: user name, password and client ID go to the login manager's user.
    /// </summary>
    public class LoginViewModel : ViewModelBase
    {
        private readonly ILoginManager loginManager;
        private readonly IStateManager stateManager;

        public LoginViewModel(ILoginManager loginManager, IStateManager stateManager)
        {
            this.loginManager = loginManager;
            this.stateManager = stateManager;
            this.loginManager.PropertyChanged += this.OnLoginManagerPropertyChanged;
        }

        public string UserName
        {
            get { return this.loginManager.User.Username; }
            set { this.loginManager.User.Username = value; }
        }

        public string Password
        {
            get { return this.loginManager.User.Password; }
            set { this.loginManager.User.Password = value; }
        }

        public string ClientID
        {
            get { return this.loginManager.User.ClientID; }
            set { this.loginManager.User.ClientID = value; }
        }

        public RelayCommand LoginCommand
        {
            get { return this.loginManager.LoginCommand; }
        }

        public string ErrorMessage
        {
            get { return this.loginManager.ErrorMessage; }
        }

        public string ClientIdErrorMessage
        {
            get { return this.loginManager.ClientIdErrorMessage; }
        }

        public string SuccessMessage
        {
            get { return this.loginManager.SuccessMessage; }
        }

        private void OnLoginManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RaisePropertyChanged(e.PropertyName);
        }
    }
}
