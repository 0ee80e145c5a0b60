/*
 * The login dialog's view model. PrepareToLogin runs the start-up access checks (AccessControl: APCI+ password,
 * local user store expiry, forced synchronization, version shutdown, anti-virus) and decides whether the dialog may
 * open. OK logs the user in through the host's login manager: centrally (user id or e-mail and password, optionally
 * synchronizing the local user store) or locally (user id only, where the partner allows offline login); a user whose
 * password must be changed gets the change password window first. After a login the pending legal messages
 * (contracts, warnings) are shown one by one and must all be accepted. The window takes its commands, message boxes
 * and legal messages from the events.
 * No field holds a WPF type, so the login logic also runs where WPF is absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Baf.Utility.Interfaces.Login;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Login.Ui.Common;
using SeldeVan.Waf.Login.Ui.Common.Resources;
using SeldeVan.Waf.Login.Ui.Exceptions;
using SeldeVan.Waf.Login.Ui.Properties;
using SeldeVan.Waf.Login.Ui.Proxies;
using SeldeVan.Waf.Login.Ui.Views;
using SeldeVan.Waf.Utility.Shared.ServiceHelpers;
using SeldeVan.Waf.Utility.VersionProvider;

namespace SeldeVan.Waf.Login.Ui.Base
{
    public class LoginViewModel : INotifyPropertyChanged
    {
        #region Fields

        private readonly IServiceFactory serviceFactory;
        private readonly IPartnerAuthorization partnerAuthorization;
        private readonly IVersionProvider versionProvider;
        private AccessControl accessControl;
        private object owner;
        private bool connectUser;

        private string visibleUserId;
        private string password;
        private bool userIdTextBoxIsEnabled = true;
        private bool passwordTextBoxIsEnabled = true;
        private bool helpIsEnabled;
        private bool changePasswordButtonIsEnabled;
        private bool centralLoginRadioButtonIsEnabled = true;
        private bool centralLoginRadioButtonIsChecked;
        private bool localLoginRadioButtonIsChecked;
        private bool synchronizeLocalUserStore;

        #endregion

        #region Constructor

        public LoginViewModel(IServiceFactory serviceFactory, IPartnerAuthorization partnerAuthorization, IVersionProvider versionProvider)
        {
            if (serviceFactory == null)
            {
                throw new ArgumentNullException("serviceFactory");
            }

            if (partnerAuthorization == null)
            {
                throw new ArgumentNullException("partnerAuthorization");
            }

            this.serviceFactory = serviceFactory;
            this.partnerAuthorization = partnerAuthorization;
            this.versionProvider = versionProvider;

            this.OkCommand = new DelegateCommand(this.Login);
            this.HelpCommand = new DelegateCommand(this.ShowHelp);
            this.ChangePasswordCommand = new DelegateCommand(this.ChangePassword);
            this.CanOpen = true;
            this.CanLoginOffline = true;
        }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<CommandEvent> ExecuteCommand;

        public event ShowMessageBoxEventHandler ShowMessageBox;

        public event CheckOneLegalMessageEventHandler DoCheckOneLegalMessage;

        #endregion

        #region Properties

        public ILoginManager LoginManager { get; private set; }

        /// <summary>The login window (owner of the change password window).</summary>
        public Window Owner
        {
            get { return this.owner as Window; }
            set { this.owner = value; }
        }

        public ICommand OkCommand { get; private set; }

        public ICommand HelpCommand { get; private set; }

        public ICommand ChangePasswordCommand { get; private set; }

        /// <summary>False when the start-up checks forbid a login (version shut down, no valid anti-virus).</summary>
        public bool CanOpen { get; private set; }

        public bool NewUser { get; set; }

        /// <summary>The local user store is not valid (never synchronized, expired, forced): only a central login with synchronization.</summary>
        public bool IsLocalUserStoreSynchronizationRequired { get; private set; }

        public bool CanLoginOffline { get; private set; }

        public string MessageLabelText { get; set; }

        /// <summary>The user id the login was made with (the e-mail entered is turned into it).</summary>
        public string UserId { get; private set; }

        public string VisibleUserId
        {
            get { return this.visibleUserId; }
            set
            {
                this.visibleUserId = value;
                this.OnPropertyChanged("VisibleUserId");
                this.ChangePasswordButtonIsEnabled = this.CentralLoginRadioButtonIsChecked && !string.IsNullOrEmpty(value);
            }
        }

        public string Password
        {
            get { return this.password; }
            set { this.password = value; this.OnPropertyChanged("Password"); }
        }

        public bool UserIdTextBoxIsEnabled
        {
            get { return this.userIdTextBoxIsEnabled; }
            set { this.userIdTextBoxIsEnabled = value; this.OnPropertyChanged("UserIdTextBoxIsEnabled"); }
        }

        public bool PasswordTextBoxIsEnabled
        {
            get { return this.passwordTextBoxIsEnabled; }
            set { this.passwordTextBoxIsEnabled = value; this.OnPropertyChanged("PasswordTextBoxIsEnabled"); }
        }

        public bool HelpIsEnabled
        {
            get { return this.helpIsEnabled; }
            set { this.helpIsEnabled = value; this.OnPropertyChanged("HelpIsEnabled"); }
        }

        public bool ChangePasswordButtonIsEnabled
        {
            get { return this.changePasswordButtonIsEnabled; }
            set { this.changePasswordButtonIsEnabled = value; this.OnPropertyChanged("ChangePasswordButtonIsEnabled"); }
        }

        public bool CentralLoginRadioButtonIsEnabled
        {
            get { return this.centralLoginRadioButtonIsEnabled; }
            set { this.centralLoginRadioButtonIsEnabled = value; this.OnPropertyChanged("CentralLoginRadioButtonIsEnabled"); }
        }

        public bool CentralLoginRadioButtonIsChecked
        {
            get { return this.centralLoginRadioButtonIsChecked; }
            set
            {
                this.centralLoginRadioButtonIsChecked = value;
                this.OnPropertyChanged("CentralLoginRadioButtonIsChecked");
                if (value)
                {
                    this.LocalLoginRadioButtonIsChecked = false;
                }

                this.PasswordTextBoxIsEnabled = value;
                this.ChangePasswordButtonIsEnabled = value && !string.IsNullOrEmpty(this.VisibleUserId);
            }
        }

        public bool LocalLoginRadioButtonIsChecked
        {
            get { return this.localLoginRadioButtonIsChecked; }
            set
            {
                this.localLoginRadioButtonIsChecked = value;
                this.OnPropertyChanged("LocalLoginRadioButtonIsChecked");
                if (value)
                {
                    this.CentralLoginRadioButtonIsChecked = false;
                }
            }
        }

        public bool SynchronizeLocalUserStore
        {
            get { return this.synchronizeLocalUserStore; }
            set { this.synchronizeLocalUserStore = value; this.OnPropertyChanged("SynchronizeLocalUserStore"); }
        }

        private AccessControl Access
        {
            get
            {
                if (this.accessControl == null)
                {
                    this.accessControl = this.versionProvider == null
                        ? new AccessControl(this.serviceFactory, this.partnerAuthorization)
                        : new AccessControl(this.serviceFactory, this.partnerAuthorization, this.versionProvider);
                }

                return this.accessControl;
            }
        }

        #endregion

        #region Preparation

        public void PrepareToLogin(ILoginManager loginManager, bool applicationIsStarting, bool validateAccess)
        {
            Tracer.TraceVerboseEntered(applicationIsStarting, validateAccess);

            this.LoginManager = loginManager;
            this.connectUser = false;
            this.LoginManager.ConnectionStateChanged += this.LoginManager_ConnectionStateChanged;

            if (validateAccess)
            {
                this.ValidateAccess();
            }

            Tracer.TraceVerboseLeaving(this.CanOpen);
        }

        public void PrepareToConnectUser(ILoginManager loginManager, string userId)
        {
            Tracer.TraceVerboseEntered(userId);

            this.LoginManager = loginManager;
            this.connectUser = true;
            this.LoginManager.ConnectionStateChanged += this.LoginManager_ConnectionStateChanged;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Start-up access checks: a version past its shutdown date or a missing anti-virus (where the partner requires
        /// one) keeps the dialog closed; an invalid local user store asks for a synchronizing central login; a store
        /// close to its expiry is told in the message label.
        /// </summary>
        private void ValidateAccess()
        {
            try
            {
                AccessControl access = this.Access;

                this.IsLocalUserStoreSynchronizationRequired = !access.LocalUserStoreIsValid;
                if (this.IsLocalUserStoreSynchronizationRequired)
                {
                    this.SynchronizeLocalUserStore = true;
                    this.MessageLabelText = UiTexts.msgLocalUserStoreInvalid;
                }
                else if (access.FirstTimeLimitExceeded || access.SecondTimeLimitExceeded)
                {
                    this.MessageLabelText = string.Format(UiTexts.msgLocalUserStoreExpires, access.ExpiryDate);
                }

                if (!access.CurrentVersionIsValid)
                {
                    this.Show(WafMessageBox.MessageType.Error, string.Format(UiTexts.msgVersionShutDown, access.ShutDownDate), UiTexts.msgVersionShutDown_Hdr);
                    this.CanOpen = false;
                    return;
                }

                access.CheckAntiVirusStatus();
                if (!access.AntivirusIsValid)
                {
                    this.Show(WafMessageBox.MessageType.Error, UiTexts.msgAntivirusInvalid, UiTexts.msgAntivirusInvalid_Hdr);
                    this.CanOpen = false;
                }
            }
            catch (Exception ex)
            {
                // Without the service host the checks cannot run; the window's service host probe ends the application.
                Tracer.TraceException(ex);
            }
        }

        /// <summary>Tells the user of a coming version shutdown (the partner's shutdown settings for this version).</summary>
        public void ValidateProductProfileData()
        {
            try
            {
                AccessControl access = this.Access;
                if (access.CurrentVersionIsValid && (access.ShutDownWarningTimeLimitExceeded || access.ShutDownInfoTimeLimitExceeded))
                {
                    this.Show(access.ShutDownWarningTimeLimitExceeded ? WafMessageBox.MessageType.Warning : WafMessageBox.MessageType.Information,
                        string.Format(UiTexts.msgVersionShutDownInfo, access.ShutDownDate), UiTexts.msgVersionShutDown_Hdr);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
        }

        /// <summary>Reads whether the partner allows local (offline) login; if not, central login is chosen where it is available.</summary>
        public void CheckCanLoginOffline()
        {
            try
            {
                this.CanLoginOffline = this.Access.LoginPolicy.CanLoginOffline;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return;
            }

            if (!this.CanLoginOffline && this.LocalLoginRadioButtonIsChecked && this.CentralLoginRadioButtonIsEnabled)
            {
                this.CentralLoginRadioButtonIsChecked = true;
            }
        }

        public bool CheckServiceHostAvailable()
        {
            try
            {
                return this.Access.CheckIfServiceHostAvailable();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return false;
            }
        }

        #endregion

        #region Login

        private void Login()
        {
            Tracer.TraceVerboseEntered();

            string enteredId = (this.VisibleUserId ?? string.Empty).Trim();
            bool online = Settings.Default.OnlineFunctionality && this.CentralLoginRadioButtonIsChecked;
            bool synchronize = online && (this.SynchronizeLocalUserStore || this.IsLocalUserStoreSynchronizationRequired);

            if (enteredId.Length == 0)
            {
                this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgUserIdMissing, UiTexts.msgUserIdMissing_Hdr);
                this.Command(VMCommand.SetFocus, "UserIdTextBoxFocus");
                return;
            }

            if ((online || this.connectUser) && string.IsNullOrEmpty(this.Password))
            {
                this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgPasswordMissing, UiTexts.msgPasswordMissing_Hdr);
                this.Command(VMCommand.SetFocus, "PasswordTextBoxFocus");
                return;
            }

            if (!online && !this.connectUser)
            {
                if (!this.CanLoginOffline)
                {
                    this.Show(WafMessageBox.MessageType.Authorization, UiTexts.msgOfflineNotAllowed, UiTexts.msgOfflineNotAllowed_Hdr);
                    return;
                }

                if (this.IsLocalUserStoreSynchronizationRequired)
                {
                    this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgLocalUserStoreInvalid, UiTexts.msgSynchronizationFailed_Hdr);
                    return;
                }
            }

            this.Command(VMCommand.Enabled, "OkButton", false);
            try
            {
                this.UserId = this.ResolveUserId(enteredId);
                if (string.IsNullOrEmpty(this.UserId))
                {
                    this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgUnknownEmail, UiTexts.msgLoginFailed_Hdr);
                    return;
                }

                if (this.connectUser)
                {
                    if (!this.LoginManager.ConnectCurrentUser(this.Password))
                    {
                        throw new LoginException();
                    }
                }
                else
                {
                    LoginResponse response = online
                        ? this.LoginManager.LoginOnline(this.UserId, this.Password, synchronize)
                        : this.LoginManager.LoginOffline(this.UserId);

                    this.CheckResponse(response, online, synchronize);
                }

                if (!this.CheckLegalMessages())
                {
                    this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgLegalNotAccepted, UiTexts.strLicenseAgreementTitle);
                    this.Command(VMCommand.DialogResult, null, false);
                    return;
                }

                Tracer.TraceBusinessTask("User {0} logged in {1}", this.UserId, online ? "centrally" : "locally");
                this.Command(VMCommand.DialogResult, null, true);
            }
            catch (MustChangePasswordException ex)
            {
                this.ChangePasswordAndLogin(ex.Message);
            }
            catch (PasswordExpiredException ex)
            {
                this.ChangePasswordAndLogin(ex.Message);
            }
            catch (UsernamePasswordException)
            {
                this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgLoginFailed, UiTexts.msgLoginFailed_Hdr);
                this.Command(VMCommand.Reset, "PasswordTextBox");
                this.Command(VMCommand.SetFocus, "PasswordTextBoxFocus");
            }
            catch (LoginException)
            {
                this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgLoginFailed, UiTexts.msgLoginFailed_Hdr);
                this.Command(VMCommand.Reset, "PasswordTextBox");
            }
            catch (UserLockedOutException)
            {
                this.Show(WafMessageBox.MessageType.Authorization, UiTexts.msgUserLockedOut, UiTexts.msgLoginFailed_Hdr);
            }
            catch (UserAccountDisabledException)
            {
                this.Show(WafMessageBox.MessageType.Authorization, UiTexts.msgUserAccountDisabled, UiTexts.msgLoginFailed_Hdr);
            }
            catch (ProxyAuthenticationRequiredException)
            {
                this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgProxyAuthenticationRequired, UiTexts.msgLoginFailed_Hdr);
            }
            catch (UserIdNotInLocalUserStoreException)
            {
                this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgUserIdNotInLocalUserStore, UiTexts.msgUserIdNotInLocalUserStore_Hdr);
            }
            catch (StoppedClientException)
            {
                this.Show(WafMessageBox.MessageType.Error, UiTexts.msgClientStopped, UiTexts.msgLoginFailed_Hdr);
            }
            catch (CommunicationException ex)
            {
                this.ShowException(new LoginCommunicationException(ex));
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
            finally
            {
                this.Command(VMCommand.Enabled, "OkButton", true);
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>An e-mail address is turned into the user id (local user store, else the independent operator service).</summary>
        private string ResolveUserId(string enteredId)
        {
            return enteredId.Contains("@") ? this.Access.GetUserId(enteredId) : enteredId;
        }

        private void CheckResponse(LoginResponse response, bool online, bool synchronize)
        {
            if (response.IsClientStopped)
            {
                throw new StoppedClientException();
            }

            if (response.IsInstallationExpired)
            {
                this.Show(WafMessageBox.MessageType.Error, UiTexts.msgInstallationExpired, UiTexts.msgLoginFailed_Hdr);
                throw new LoginException();
            }

            if (!online && !response.IsFoundInUserStore)
            {
                throw new UserIdNotInLocalUserStoreException(this.UserId);
            }

            if (!response.IsAuthenticated)
            {
                throw new LoginException();
            }

            if (synchronize)
            {
                if (response.IsSychronized)
                {
                    this.Access.SetForcedWelvolioSyncDone();
                }
                else
                {
                    Tracer.TraceException(new WelvolioSynchronizationException());
                    this.Show(WafMessageBox.MessageType.Warning, UiTexts.msgSynchronizationFailed, UiTexts.msgSynchronizationFailed_Hdr);
                }
            }
        }

        /// <summary>Shows each pending legal message (contracts, NA warning) of the logged-in user; all must be accepted.</summary>
        protected virtual bool CheckLegalMessages()
        {
            List<UserControl> views = new LegalInformation.Main().Start();
            foreach (UserControl view in views)
            {
                bool accepted = false;
                CheckOneLegalMessageEventHandler handler = this.DoCheckOneLegalMessage;
                if (handler != null)
                {
                    handler(this, new CheckOneLegalMessageEvent(view), out accepted);
                }

                if (!accepted)
                {
                    return false;
                }
            }

            return true;
        }

        private void ChangePasswordAndLogin(string message)
        {
            if (this.ShowChangePasswordWindow(message, UiTexts.msgMustChangePassword_Hdr))
            {
                this.Login();
            }
        }

        private void ChangePassword()
        {
            try
            {
                this.UserId = this.ResolveUserId((this.VisibleUserId ?? string.Empty).Trim());
                this.ShowChangePasswordWindow(null, null);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        private bool ShowChangePasswordWindow(string message, string header)
        {
            Credentials credentials = new Credentials(this.UserId, this.Password);
            ChangePasswordWindow window = new ChangePasswordWindow(ref credentials, this.LoginManager, message, header, ChangePasswordWindow.MessageType.Warning);
            window.Owner = this.Owner;

            if (window.ShowDialog() == true)
            {
                this.Password = credentials.Pwd;
                return true;
            }

            return false;
        }

        private void ShowHelp()
        {
            if (this.LoginManager != null)
            {
                this.LoginManager.ShowLoginHelp();
            }
        }

        private void LoginManager_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            bool central = e.ConnectedToLAN && e.ConnectedToVcn;

            this.CentralLoginRadioButtonIsEnabled = central;
            if (!central && !this.IsLocalUserStoreSynchronizationRequired)
            {
                this.LocalLoginRadioButtonIsChecked = true;
            }

            this.Command(VMCommand.CentralConnectionStateChanged, null, central);
        }

        #endregion

        #region Helpers

        private void Command(VMCommand command, string item = null, bool value = false)
        {
            EventHandler<CommandEvent> handler = this.ExecuteCommand;
            if (handler != null)
            {
                handler(this, new CommandEvent(command, item, value));
            }
        }

        private void Show(WafMessageBox.MessageType type, string message, string header)
        {
            this.Raise(new MessageBoxEvent { Type = MsgType.Message, MessageType = type, Message = message, Header = header });
        }

        private void ShowException(Exception ex)
        {
            Tracer.TraceException(ex);
            this.Raise(new MessageBoxEvent { Type = MsgType.Exception, MessageType = WafMessageBox.MessageType.Error, Message = ex.Message, Ex = ex });
        }

        private void Raise(MessageBoxEvent e)
        {
            ShowMessageBoxEventHandler handler = this.ShowMessageBox;
            if (handler != null)
            {
                bool replay;
                handler(this, e, out replay);
            }
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        private sealed class DelegateCommand : ICommand
        {
            private readonly Action execute;

            public DelegateCommand(Action execute)
            {
                this.execute = execute;
            }

            public event EventHandler CanExecuteChanged
            {
                add { }
                remove { }
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public void Execute(object parameter)
            {
                this.execute();
            }
        }

        #endregion
    }
}
