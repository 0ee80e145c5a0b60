/*
 * Code-behind of the login dialog. It creates a LoginViewModel, makes it the DataContext and
 * carries out the requests the view model raises as events: commands that close, hide, focus,
 * enable or clear controls, plus message boxes and legal popups whose answers go back through out
 * parameters. Callers first call PrepareToLogin or PrepareToConnectUser, which prepare the view
 * model and then set up the fields through InitUi, and then call ShowDialog. On Loaded the window
 * checks the service host and the foreground process, and it hooks the window procedure so that a
 * system close request goes through an exit dialog.
 */
namespace SeldeVan.Waf.Login.Ui.Views
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Interop;
    using SeldeVan.Baf.Utility.ExceptionManagement;
    using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
    using SeldeVan.Baf.Utility.Interfaces.Login;
    using SeldeVan.Baf.Utility.Interfaces.UserMessage;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.IndependentOperator.Uservalidation;
    using SeldeVan.Waf.Login.Ui.Base;
    using SeldeVan.Waf.Login.Ui.Common.Resources;
    using SeldeVan.Waf.Login.Ui.Domains.NetworkDomain;
    using SeldeVan.Waf.Login.Ui.Exceptions;
    using SeldeVan.Waf.Login.Ui.Properties;
    using SeldeVan.Waf.Login.Ui.Proxies;
    using SeldeVan.Waf.Ui.Common;
    using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
    using SeldeVan.Waf.Ui.Common.Views;
    using SeldeVan.Waf.Utility.Shared.ServiceHelpers;
    using SeldeVan.Waf.Utility.Ui;

    /// <summary>
    /// Interaction logic for LoginWindow.xaml.
    /// </summary>
    public partial class LoginWindow : Window, ILoginWindow
    {
        #region Fields
        /// <summary>
        /// The Win32 imports let GetProcessPath and IsActiveWindowOfThisApplication find which
        /// process owns the current foreground window.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowThreadProcessId(IntPtr handle, out uint processId);
        /// <summary>
        /// The login view model.
        /// </summary>
        private LoginViewModel lvm;
        // reference needed to make automatic service references work
        private IndependentOperatorServiceManager dummy;
        /// <summary>
        /// Only ShowExitDialogView uses this, to ask whether the user is logged in to the security
        /// service before a system close is handled.
        /// </summary>
        private readonly NetworkManager networkManager;
        /// <summary>
        /// Refresh queues this no-op action. Invoking it synchronously at Render priority makes the
        /// dispatcher first run pending work of higher priority, such as layout and rendering.
        /// </summary>
        private System.Action EmptyDelegate = delegate () { };
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginWindow"/> class.
        /// </summary>
        public LoginWindow()
        {
            // instantiate LoginViewModel
            this.lvm = new LoginViewModel(new ServiceFactory(), new PartnerAuthorizationWelvolio(), null);

            // set datacontext to LoginViewModel
            this.DataContext = this.lvm;
            this.networkManager = new NetworkManager(new ServiceFactory());

            // These handlers are attached before InitializeComponent, so requests the view model
            // raises while bindings are first applied already reach this window.
            this.lvm.ExecuteCommand += this.ExecuteCommand;
            this.lvm.ShowMessageBox += this.ShowMessageBox;

            this.lvm.DoCheckOneLegalMessage += this.CheckOneLegalMessage;

            // set owner to LoginForm
            this.lvm.Owner = this;

            // InitializeComponent must run before InitializeStyles, because the named elements
            // that InitializeStyles styles are created here.
            this.InitializeComponent();
            this.InitializeStyles();
        }
        #endregion Constructors

        #region ILoginForm Members

        /// <summary>
        /// Gets or sets the ILoginWindow.Owner.
        /// </summary>
        Window ILoginWindow.Owner
        {
            // Forwards to Window.Owner. Because the interface is implemented explicitly, this
            // member is reachable only through an ILoginWindow reference.
            get { return this.Owner; }
            set { this.Owner = value; }
        }

        /// <summary>
        /// Gets or sets the ILoginWindow.Topmost.
        /// </summary>
        bool ILoginWindow.Topmost
        {
            get { return this.Topmost; }
            set { this.Topmost = value; }
        }

        #endregion ILoginForm Members

        #region Methods

        #region ViewCommand

        /// <summary>
        /// Carries out a CommandEvent from the view model. Command picks the action, and for
        /// SetFocus, Enabled and Reset the CommandItem string names the target control; an unknown
        /// name does nothing. For example, Command Enabled with CommandItem "OkButton" and
        /// BoolValue false disables the OK button.
        /// </summary>
        private void ExecuteCommand(object sender, CommandEvent e)
        {
            switch (e.Command)
            {
                case VMCommand.Close:
                    this.Close();
                    break;

                case VMCommand.SetFocus:
                    // Focus names end in "Focus" except "OkButton", and they differ from the names
                    // used by Enabled and Reset, so the exact string must match the command.
                    switch (e.CommandItem)
                    {
                        case "UserIdTextBoxFocus":
                            this.userIdTextBox.Focus();
                            break;

                        case "PasswordTextBoxFocus":
                            this.passwordTextBox.Focus();
                            break;

                        case "OkButton":
                            this.okButton.Focus();
                            break;

                        case "LocalLoginRadioButtonFocus":
                            this.localLoginRadioButton.Focus();
                            break;

                        default:
                            break;
                    }
                    break;

                // Setting DialogResult on a window opened with ShowDialog closes it and makes
                // ShowDialog return this value. On a window not shown modally, WPF throws
                // InvalidOperationException.
                case VMCommand.DialogResult:
                    // set windows result and close window
                    this.DialogResult = e.BoolValue;
                    break;

                case VMCommand.Refresh:
                    // Lets pending layout and render work run before the view model continues on
                    // the UI thread.
                    this.Refresh(this);
                    break;

                case VMCommand.Hide:
                    this.Hide();
                    break;

                case VMCommand.Enabled:
                    switch (e.CommandItem)
                    {
                        case "UserIdTextBox":
                            userIdTextBox.IsEnabled = e.BoolValue;
                            break;

                        case "PasswordTextBox":
                            passwordTextBox.IsEnabled = e.BoolValue;
                            break;

                        case "OkButton":
                            this.okButton.IsEnabled = e.BoolValue;
                            break;

                        default:
                            break;
                    }
                    break;

                // Reset clears only the user id text or the password. Any other item is ignored.
                case VMCommand.Reset:
                    switch (e.CommandItem)
                    {
                        case "UserIdTextBox":
                            this.userIdTextBox.Text = string.Empty;
                            break;

                        case "PasswordTextBox":
                            this.passwordTextBox.Password = string.Empty;
                            break;

                        default:
                            break;
                    }
                    break;

                // No view action is taken for connection state changes.
                case VMCommand.CentralConnectionStateChanged:
                    break;
                default:
                    break;
            }
        }
        #endregion ViewCommand

        #region OneLegalMessage
        /// <summary>
        /// Shows the view from the event in a modal popup owned by this window and reports through
        /// Replay whether it was accepted. Replay is true only when the popup's DialogResult is
        /// true, so declining or closing the popup gives false.
        /// </summary>
        private void CheckOneLegalMessage(object sender, CheckOneLegalMessageEvent e, out bool Replay)
        {
            Replay = false;

            Window oneLegalMessageWindow;

            // An NAWarningView gets the warning title and a large window, and any other view gets
            // the license title. A null View still builds and shows a popup with the license title
            // and the default size.
            if (e.View != null) // for NA
            {

                if (e.View is SeldeVan.Waf.LegalInformation.NAWarningView)
                    oneLegalMessageWindow = new WafPopupWindow(e.View, UiTexts.strWarning, WafPopupWindow.WindowSize.Large);
                else
                    oneLegalMessageWindow = new WafPopupWindow(e.View, UiTexts.strLicenseAgreementTitle);
            }
            else
                oneLegalMessageWindow = new WafPopupWindow(e.View, UiTexts.strLicenseAgreementTitle, WafPopupWindow.WindowSize.Default);

            oneLegalMessageWindow.Owner = this;
            // ShowDialog blocks until the popup closes, so the DialogResult read below is final.
            oneLegalMessageWindow.ShowDialog();
            // check decline/accept
            if (oneLegalMessageWindow.DialogResult == true)
            {// accept
                Replay = true;
            }
        }
        #endregion


        #region Message
        /// <summary>
        /// Shows the message box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MessageBoxEvent"/> instance containing the event data.</param>
        private void ShowMessageBox(object sender, MessageBoxEvent e, out bool YesNoMessageReplay)
        {
            // Only a YesNoMessageReplay request can set the out value to true. Message and
            // Exception requests always leave it false.
            YesNoMessageReplay = false;

            switch (e.Type)
            {
                case MsgType.Message:
                    // A null or empty Header selects the overload without a caption, which uses
                    // WafMessageBox's default caption (the error text for exceptions).
                    if (string.IsNullOrEmpty(e.Header))
                        WafMessageBox.Show(e.MessageType, e.Message, this);
                    else
                        WafMessageBox.Show(e.MessageType, e.Message, e.Header, this);
                    break;

                case MsgType.Exception:
                    if (string.IsNullOrEmpty(e.Header))
                        WafMessageBox.Show(e.Ex, this);
                    else
                        WafMessageBox.Show(e.Ex, e.Header, this);
                    break;

                case MsgType.YesNoMessageReplay:
                    // WafMessageBox maps Question to a Yes/No dialog, so true means Yes, and a
                    // false or null result counts as No.
                    var res = WafMessageBox.Show(WafMessageBox.MessageType.Question, e.Message, e.Header, this);
                    // check yes/no
                    if (res == true)
                    {// yes
                        YesNoMessageReplay = true;
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Refreshes the UI.
        /// </summary>
        /// <param name="uiElement">The user interface element.</param>
        private void Refresh(UIElement uiElement)
        {
            // Blocks the calling thread until the dispatcher reaches the empty delegate.
            uiElement.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
        }

        /// <summary>
        /// Initializes the styles.
        /// </summary>
        private void InitializeStyles()
        {
            // FindResource throws when a key is missing. With a single catch, one missing key
            // leaves that element and every later one with its default style, and the window still
            // opens.
            Tracer.TraceVerboseEntered();

            try
            {
                this.Style = (Style)this.FindResource("waf:LoginWindow");

                this.PageContentPanel.Style = (Style)this.FindResource("waf:PageContentStackPanel");
                this.userIdLabel.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.userIdTextBox.Style = (Style)this.FindResource("waf:TextBox");
                this.passwordLabel.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.passwordTextBox.Style = (Style)this.FindResource("waf:PasswordBox");
                this.messageLabel.Style = (Style)this.FindResource("waf:TextBlock");

                this.connectionOptionsGroupBox.Style = (Style)this.FindResource("waf:GroupBox");
                this.centralLoginRadioButton.Style = (Style)this.FindResource("waf:RadioButton");
                this.localLoginRadioButton.Style = (Style)this.FindResource("waf:RadioButton");

                this.ButtonBorder.Style = (Style)this.FindResource("waf:MessageBoxButtonBorder");
                this.changePasswordButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
                this.okButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
                this.ButtonDelimiter.Style = (Style)this.FindResource("waf:ButtonSeparator");
                this.helpButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
                this.cancelButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Login form_s the key down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void LoginForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 runs the view model's help command. LoginWindow_Loaded attaches this handler, so
            // F1 has no effect before the window has loaded.
            if (e.Key == Key.F1)
                lvm.HelpCommand.Execute(null);
        }

        #region PrepareToLogin & Show

        /// <summary>
        /// Prepares to login.
        /// </summary>
        /// <param name="loginManager">The login manager.</param>
        /// <param name="applicationIsStarting">If application is starting...</param>
        public void PrepareToLogin(ILoginManager loginManager, bool applicationIsStarting)
        {
            // The view model has to be prepared first, because InitUi reads lvm.LoginManager for
            // the title, network state and help availability.
            lvm.PrepareToLogin(loginManager, applicationIsStarting, true);

            // An empty user id makes InitUi treat the login as a new user who types an id.
            InitUi("", applicationIsStarting);
        }

        /// <summary>
        /// Prepares to connect user.
        /// </summary>
        /// <param name="loginManager">The login manager.</param>
        /// <param name="userId">The user identifier.</param>
        public void PrepareToConnectUser(ILoginManager loginManager, string userId)
        {
            lvm.PrepareToConnectUser(loginManager, userId);
            // A non-empty userId makes InitUi show that id in a disabled user id field. Passing
            // true also lets Cancel be renamed to Exit in the new-user case.
            InitUi(userId, true);
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>Login is successfull...</returns>
        public new bool? ShowDialog()
        {
            bool? DialogResult;
            
            try
            {
                // When CanOpen is false the window is never shown, and null is returned. An
                // exception while the dialog runs is traced and returned as false. Otherwise the
                // caller gets the value set through DialogResult.
                DialogResult = this.lvm.CanOpen ? base.ShowDialog() : null;
            }
            catch (Exception ex)
            {
                    Tracer.TraceException(ex);
                    DialogResult = false;
            }

            return DialogResult;
        }
        #endregion PrepareToLogin & Show

        /// <summary>
        /// Sets the title, the field states and the message label from lvm.LoginManager and
        /// Settings.Default.OnlineFunctionality. When online functionality is on, userId must not
        /// be null, because its Length is read.
        /// </summary>
        private void InitUi(string userId, bool applicationIsStarting)
        {
            // set the windows title
            if (WindowStyle == WindowStyle.ToolWindow)
                Title = " " + lvm.LoginManager.ApplicationName + " - " + UiTexts.strLogin;
            
            else
            {
                // Non-tool windows get the title without the leading space and also get the
                // BridgeHead icon.
                Title = lvm.LoginManager.ApplicationName + " - " + UiTexts.strLogin;
                Icon = Images.GetImageSource(Images.IconType.BridgeHead);
            }

            // When online functionality is on, the state of the password box and the central login
            // option follows the network availability. When it is off, only local login by user id
            // is offered.
            if (Settings.Default.OnlineFunctionality)
            {
                // new user, since a userid couldn't be read
                if (userId.Length == 0)
                {
                    // initialize fields
                    lvm.NewUser = true;
                    this.userIdTextBox.Focus();

                    // Added for BAF, if application is starting rename cancelbutton to "Exit"
                    if (applicationIsStarting)
                    {
                        cancelButton.Content = UiTexts.strExit;
                    }

                    this.messageLabel.Text = this.lvm.MessageLabelText;
                } 
                else
                {
                    // initialize fields
                    this.lvm.NewUser = false;
                    // An existing user's id is shown but cannot be edited.
                    this.lvm.VisibleUserId = userId;
                    this.lvm.UserIdTextBoxIsEnabled = false;
                }

                this.lvm.ChangePasswordButtonIsEnabled = false;

                this.lvm.HelpIsEnabled = this.lvm.LoginManager.HelpAvailable;

                // both network connections are available, both check boxes are enabled, central is selected and the passwordBox is set to active
                if (this.lvm.LoginManager.NetworkAvailable && this.lvm.LoginManager.CentralNetworkAvailable)
                {
                    // The central network is offered only when both NetworkAvailable and
                    // CentralNetworkAvailable are true. In that case password entry and central
                    // login are enabled, central is preselected and the password box gets focus.
                    // For example, NetworkAvailable true with CentralNetworkAvailable false goes
                    // to the else branch and disables both.
                    this.lvm.PasswordTextBoxIsEnabled = true;
                    this.passwordTextBox.Focus();

                    this.lvm.CentralLoginRadioButtonIsEnabled = true;
                    this.lvm.CentralLoginRadioButtonIsChecked = true;
                }
                // only local network connection is available. Only the local check box is enabled and the passwordBox is inactive
                else
                {
                    // Local login is preselected only when no local user store synchronization is
                    // required. Otherwise neither radio button is checked here.
                    this.lvm.PasswordTextBoxIsEnabled = false;
                    this.lvm.CentralLoginRadioButtonIsEnabled = false;
                    
                    // check if local user store synchronization is required
                    if(!this.lvm.IsLocalUserStoreSynchronizationRequired)
                        this.lvm.LocalLoginRadioButtonIsChecked = true;
                }
            } 
            else
            { 
                // Without online functionality the password label and box are hidden, central
                // login is disabled, local login is checked and Cancel always reads Exit.
                lvm.NewUser = true;
                this.userIdTextBox.Focus();

                // no need to display a password box if the login manager is not able to check a password
                this.passwordLabel.Visibility = System.Windows.Visibility.Collapsed;
                this.passwordTextBox.Visibility = System.Windows.Visibility.Collapsed;
                this.lvm.CentralLoginRadioButtonIsEnabled = false;
                this.lvm.LocalLoginRadioButtonIsChecked = true;

                cancelButton.Content = UiTexts.strExit;
                this.messageLabel.Text = this.lvm.MessageLabelText;
            }

            // if no network connection is available and not a new user with red message
            if (!this.lvm.NewUser && !this.lvm.LoginManager.CentralNetworkAvailable && !this.lvm.LoginManager.NetworkAvailable)
            {
                // For an existing user with neither network available, the no-connectivity text
                // replaces any earlier message. New users keep the view model's text.
                this.lvm.MessageLabelText = UiTexts.msgNoConnectivity;
                this.messageLabel.Text = this.lvm.MessageLabelText;
            }

            // set messageLabel to collapsed if there are no message to give
            if (string.IsNullOrEmpty(this.lvm.MessageLabelText))
                this.messageLabel.Visibility = System.Windows.Visibility.Collapsed;
            else
                this.messageLabel.Visibility = System.Windows.Visibility.Visible;
        }

        #region events

        /// <summary>
        /// Handles the Loaded event of the LoginWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void LoginWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            // Profile data and offline permission are checked before key handling, focus and the
            // window hook are set up.
            this.lvm.ValidateProductProfileData();

            // Check if Offline login is allowed for the user.
            this.lvm.CheckCanLoginOffline();

            // listen to the LoginForm_KeyDown to define the show help method
            this.KeyDown += new KeyEventHandler(this.LoginForm_KeyDown);

            Tracer.TraceInformation("UI Loaded");

            // Focus goes to the user id box first. The block below takes it away again when the
            // foreground window belongs to another process.
            Keyboard.Focus(this.userIdTextBox);

            if (!this.lvm.CheckServiceHostAvailable())
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(new ServiceHostUnavailableException(),
                    UiTexts.msgServiceHostUnavailable_Hdr,
                    UiTexts.msgServiceHostUnavailable,
                    UserMessageType.Information);

                Tracer.TraceInformation("Application shut down since BAF Service Host not available.");
                // Shutdown returns to this method, so the focus check, the hook and the tracing
                // below still run before the application exits.
                Application.Current.Shutdown();
            }

            try
            {
                // Any failure, such as a foreground process that has exited or cannot be read, is
                // only traced as a warning, and focus stays as set above.
                if (!IsActiveWindowOfThisApplication())
                {
                    var scope = FocusManager.GetFocusScope(this.userIdTextBox); // dump current focus
                    FocusManager.SetFocusedElement(scope, null); // remove logical focus
                    Keyboard.ClearFocus(); // remove keyboard focus
                }

            }
            catch
            {
                Tracer.TraceWarning("Verifying executing vs focused application failed, focus will be default.");
            }

            // The hook is added on Loaded, when the window handle exists. From then on WindowProc
            // sees every message sent to this window.
            var source = (HwndSource)PresentationSource.FromDependencyObject(this);
            source.AddHook(WindowProc);

            Tracer.TraceVerboseLeaving();
            Tracer.TraceExternalRequestStart(ExternalDependency.Welvolio, "Login");
        }

        /// <summary>
        /// Returns the full path of the main module of the process that owns hwnd. GetProcessById
        /// or MainModule throw when that process has exited or cannot be accessed, and the caller
        /// catches this.
        /// </summary>
        public static string GetProcessPath(IntPtr hwnd)
        {
            uint pid = 0;
            GetWindowThreadProcessId(hwnd, out pid);
            Process proc = System.Diagnostics.Process.GetProcessById((int)pid);
            return proc.MainModule.FileName;
        }
        /// <summary>
        /// This application is active when the foreground window's process path equals the entry
        /// assembly's location. Both paths are upper-cased with the invariant culture, so the
        /// comparison ignores case.
        /// </summary>
        private bool IsActiveWindowOfThisApplication()
        {
            const int nChars = 256;
            StringBuilder Buff = new StringBuilder(nChars);
            IntPtr handle = GetForegroundWindow();

            if (GetProcessPath(handle).ToUpper(CultureInfo.InvariantCulture) == System.Reflection.Assembly.GetEntryAssembly().Location.ToUpper(CultureInfo.InvariantCulture))
                return true;
            else
                return false;
        }

        /// <summary>
        /// For WM_SYSCOMMAND the low four bits of wParam are reserved by the system, so they are
        /// masked with 0xFFF0 before the comparison; for example, 0xF061 still counts as SC_CLOSE.
        /// When handled comes back true, WPF does no further processing of that close request.
        /// </summary>
        private IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;
            switch (msg)
            {
                case WM_SYSCOMMAND:
                    int command = ((ushort)wParam.ToInt64() & 0xfff0);
                    //Go try to close the app
                    if (command == SC_CLOSE)
                        handled = ShowExitDialogView(handled);
                    break;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// While the user is logged in to the security service, the incoming handled value comes
        /// back unchanged and the close goes on normally. Otherwise an exit dialog asks. On confirm
        /// this window is closed directly; on cancel handled becomes true, so the system close is
        /// dropped.
        /// </summary>
        private bool ShowExitDialogView(bool handled)
        {
            // Only exit if not logged into Applications status Service.
            if (!this.networkManager.IsLoggedInToSecurityService())
            {
                var ed = new ExitDialogView();
                var result = ((Window)ed).ShowDialog();
                if (result.HasValue && result.Value)
                {
                    Tracer.TraceBusinessTask("Closing system");
                    // handled stays false on this path, so the original close request is also
                    // passed on to WPF.
                    Close();
                }
                else
                {
                    ((Window)ed).Close();
                    handled = true;
                }
            }

            return handled;
        }
        #endregion
        #endregion
    }
}
