/*
 * Backs a login window: when LoginCommand fires, the bound user name and password go to the user
 * data adapter, and the outcome comes back through two events instead of a return value. OnLogin
 * is raised only when the adapter reports the user online afterwards. Otherwise OnError carries
 * either the localized login error text or the thrown exception's message.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Waf.ReportingService.Ui.Domains.UserData;
using SeldeVan.Waf.ReportingService.UI.ViewModels.Commands;
using SeldeVan.Waf.ReportingService.UI.Common.Resources;



namespace SeldeVan.Waf.ReportingService.UI.ViewModels
{
    class LoginWindowViewModel : DependencyObject
    {
        private readonly IUserDataAdapter userDataAdapter;

        private RelayCommand loginCommand;

        #region Public properties

        public string UserId { get; set; }
        public string Password { get; set; }
        public ICommand LoginCommand
        {
            get
            {
                // The command is created on first access and then reused, so every binding gets
                // the same instance. Its parameter is ignored, and with no predicate it can always
                // execute.
                return loginCommand ?? (loginCommand = new RelayCommand(x =>
                {
                    Login();
                }));
            }
        }


        #endregion

        #region Events

        public event Action OnLogin;
        public event Action<string> OnError;

        #endregion

        #region Constructor

        public LoginWindowViewModel(IUserDataAdapter userDataAdapter)
        {
            this.userDataAdapter = userDataAdapter;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method to perform login
        /// </summary>
        private void Login()
        {
            try
            {
                userDataAdapter.Login(UserId, Password);

                // A login call that returns without throwing still counts as a failure when
                // IsOnline is false.
                var canReportSupportReports = userDataAdapter.IsOnline();

                // If user logged in we can continue
                if (canReportSupportReports)
                {
                    OnLogin?.Invoke();
                }
                else
                {
                    // Give error message
                    OnError?.Invoke(UiTexts.loginErrorMessage);
                }
            }
            catch (Exception e)
            {
                OnError.Invoke(e.Message);
            }
        }

        #endregion
    }
}
