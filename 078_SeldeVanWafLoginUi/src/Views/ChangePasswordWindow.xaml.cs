/*
 * Shows a dialog that changes a user's password through the login manager. The constructor fills
 * in the user id and current password from the given credentials and shows an optional inline
 * message. The button handlers are attached only when the window has loaded. On OK, the input is
 * checked locally and ChangePassword is called. On success the new password is assigned to the
 * stored credentials' Pwd and the dialog closes with DialogResult true. A refused change or an
 * exception goes to the shared error handler and closes the dialog with false. Every field is read
 * through properties that truncate to 255 characters and trim, so validation and the service call
 * see the same text.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.Login;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Login.Ui.Base;
using SeldeVan.Waf.Login.Ui.Common;
using SeldeVan.Waf.Login.Ui.Common.Resources;
using SeldeVan.Waf.Login.Ui.Exceptions;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Utility.Ui;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;

namespace SeldeVan.Waf.Login.Ui.Views
{
    /// <summary>
    /// Interaction logic for ChangePasswordWindow.xaml
    /// </summary>
    public partial class ChangePasswordWindow : Window
    {
        private LoginWindow loginWindow;
        private ILoginManager loginManager;
        private Credentials cred;
        /// <summary>
        /// No-op delegate that Refresh invokes to flush pending rendering.
        /// </summary>
        private Action EmptyDelegate = delegate() { };

        public ChangePasswordWindow(ref Credentials cred, ILoginManager loginManager, string message, string header, MessageType messageType)
        {
            InitializeComponent();

            this.cred = cred;
            this.loginManager = loginManager;

            InitializeStyles();

            // A Warning message gets the warning style. Any other message type, including
            // Information, is shown with the error style.
            if (!string.IsNullOrEmpty(message))
            {
                if (messageType == MessageType.Warning)
                {
                    InlineMessage.ShowMessage(InlineMessageType.Warning, message, header);
                }
                else
                {
                    InlineMessage.ShowMessage(InlineMessageType.Error, message, header);
                }
            }

            currentUserId.IsEnabled = false;
            currentUserId.Text = cred.UserId;
            oldPasswordTextBox.Password = cred.Pwd;
            // OldPassword reads the box filled on the previous line, so a supplied old password
            // locks the box and only an empty one lets the user type it.
            oldPasswordTextBox.IsEnabled = String.IsNullOrEmpty(this.OldPassword);
            helpButton.IsEnabled = this.loginManager.HelpAvailable;

            this.Loaded += Window_Loaded;

            // Tool windows get the title with a leading space and no icon. Other styles also get
            // the application icon.
            if(WindowStyle == WindowStyle.ToolWindow)
            {
                Title = " " + UiTexts.strChangePassword;
            }
            else
            {
                Title = UiTexts.strChangePassword;
                Icon = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(Images.IconType.WafApplication);
            }
            
        }

        protected string UserId
        {
            get
            {
                // The text is cut to at most 255 characters and then trimmed. For example, 300
                // characters ending in spaces become the first 255 characters with their own edge
                // spaces removed. The three password properties below follow the same rule.
                string result = this.currentUserId.Text.Substring(0, Math.Min(this.currentUserId.Text.Length, 255));
                return result.Trim();
            }
        }

        protected string OldPassword
        {
            get
            {
                string result = this.oldPasswordTextBox.Password.Substring(0, Math.Min(this.oldPasswordTextBox.Password.Length, 255));
                return result.Trim();
            }
        }

        protected string NewPassword
        {
            get
            {
                string result = this.newPasswordTextBox.Password.Substring(0, Math.Min(this.newPasswordTextBox.Password.Length, 255));
                return result.Trim();
            }
        }

        protected string ConfirmPassword
        {
            get
            {
                string result = this.confirmPasswordTextBox.Password.Substring(0, Math.Min(this.confirmPasswordTextBox.Password.Length, 255));
                return result.Trim();
            }
        }

        public enum MessageType
        {
            Warning,
            Information
        }

        private void Refresh(UIElement uiElement)
        {
            // Invoke blocks at Render priority, so pending layout and render work is processed
            // before it returns. The success path uses this to make the hidden window disappear
            // from screen before it closes.
            uiElement.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, this.EmptyDelegate);
        }

        private void InitializeStyles()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // The first missing resource throws, and the catch skips all remaining
                // assignments, so later elements keep their default styles.
                this.Style = (Style)this.FindResource("waf:LoginWindow");

                this.ContentPanel.Style = (Style)this.FindResource("waf:PageContentPanel");
                this.userIdLabel.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.currentUserId.Style = (Style)this.FindResource("waf:TextBlock");
                this.oldPasswordLabel.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.newPasswordLabel.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.confirmPasswordLabel.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.passwordRule1Label.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.passwordRule2Label.Style = (Style)this.FindResource("waf:TextBlock");

                this.oldPasswordTextBox.Style = (Style)this.FindResource("waf:PasswordBox");
                this.newPasswordTextBox.Style = (Style)this.FindResource("waf:PasswordBox");
                this.confirmPasswordTextBox.Style = (Style)this.FindResource("waf:PasswordBox");
                this.passwordRulesBorder.Style = (Style)this.FindResource("waf:ContentBorder");

                this.ButtonBorder.Style = (Style)this.FindResource("waf:MessageBoxButtonBorder");
                this.helpButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
                this.ButtonDelimiter.Style = (Style)this.FindResource("waf:ButtonSeparator");
                this.okButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
                this.cancelButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
            }
            catch (Exception exc)
            {
                Tracer.TraceException(exc);
            }

            Tracer.TraceVerboseLeaving();
        }

        private enum ErrorType
        {
            PasswordMissing,
            ChangePasswordMismatch,
            NewAndOldPasswordIdentical,
            NoConnection
        }

        private void ShowMessage(ErrorType errorType)
        {
            string msg = errorType.ToString();
            string hdr = String.Empty;

            // Re-enables input first, because ChangePasswordButton_Click disables it before
            // validating.
            this.EnableInputAreas(true);

            if (errorType == ErrorType.PasswordMissing)
            {
                hdr = UiTexts.msgPasswordMissing_Hdr;
                msg = UiTexts.msgPasswordMissing;

                // Focus goes to the first empty field, and the old password box counts only while
                // it is editable.
                if (string.IsNullOrEmpty(this.oldPasswordTextBox.Password) && oldPasswordTextBox.IsEnabled)
                {
                    this.oldPasswordTextBox.Focus();
                }
                else if (string.IsNullOrEmpty(this.newPasswordTextBox.Password))
                {
                    this.newPasswordTextBox.Focus();
                }
                else
                {
                    this.confirmPasswordTextBox.Focus();
                }
            }
            else if (errorType == ErrorType.ChangePasswordMismatch)
            {
                hdr = UiTexts.msgChangePasswordMismatch_Hdr;
                msg = UiTexts.msgChangePasswordMismatch;
                this.newPasswordTextBox.Focus();
            }
            else if (errorType == ErrorType.NewAndOldPasswordIdentical)
            {
                hdr = UiTexts.msgNewAndOldPasswordIdentical_Hdr;
                msg = UiTexts.msgNewAndOldPasswordIdentical;
                this.newPasswordTextBox.Focus();
            }
            else if (errorType == ErrorType.NoConnection)
            {
                hdr = UiTexts.msgNoConnection_Hdr;
                msg = UiTexts.msgNoConnection;
            }

            if (msg.Length > 0)
            {
                WafMessageBox.Show(WafMessageBox.MessageType.Warning, msg, hdr, this);
            }
        }


        /// <summary>
        /// The checks run in a fixed order: missing field, confirmation mismatch, then new equal to
        /// old, and only the first failure is reported. The comparisons are case-sensitive, so
        /// "Abc1" against "abc1" counts as a mismatch.
        /// </summary>
        private bool CheckInputData()
        {
            if (String.IsNullOrEmpty(this.OldPassword) || String.IsNullOrEmpty(this.NewPassword) || String.IsNullOrEmpty(this.ConfirmPassword))
            {
                this.ShowMessage(ErrorType.PasswordMissing);
                return false;
            }

            if (string.Compare(this.NewPassword, this.ConfirmPassword, false) != 0)
            {
                this.ShowMessage(ErrorType.ChangePasswordMismatch);
                return false;
            }

            if (string.Compare(this.NewPassword, this.OldPassword, false) == 0)
            {
                this.ShowMessage(ErrorType.NewAndOldPasswordIdentical);
                return false;
            }

            return true;
        }

        private void EnableInputAreas(bool enable)
        {
            if (enable)
            {
                // Re-enabling keeps a prefilled old password locked, since the box opens only when
                // OldPassword is empty after trimming.
                this.oldPasswordTextBox.IsEnabled = String.IsNullOrEmpty(this.OldPassword);
            }
            else
            {
                this.oldPasswordTextBox.IsEnabled = enable;
            }

            this.newPasswordTextBox.IsEnabled = enable;
            this.confirmPasswordTextBox.IsEnabled = enable;
            this.okButton.IsEnabled = enable;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The handlers are attached only once the window has loaded, so no button click is
            // handled before then.
            okButton.Click += ChangePasswordButton_Click;
            cancelButton.Click += CancelButton_Click;
            helpButton.Click += HelpButton_Click;
        }

        private void ChangePasswordButton_Click(object sender, EventArgs e)
        {

            this.Cursor = Cursors.Wait;
            // Input stays disabled while the service call runs. A validation failure re-enables it
            // through ShowMessage, and the final EnableInputAreas call runs on every path,
            // including after Close.
            this.EnableInputAreas(false);

            try
            {
                if (this.CheckInputData())
                {
                    if (this.loginManager.ChangePassword(this.UserId, this.OldPassword, this.NewPassword))
                    {
                        WafMessageBox.Show(WafMessageBox.MessageType.Information, UiTexts.msgPasswordChangeOk, this);
                        // The new password is stored before the dialog closes so that the caller
                        // receives it with DialogResult true.
                        cred.Pwd = this.NewPassword;
                        this.DialogResult = true;
                        this.Hide();
                        this.Refresh(this);
                        this.Close();
                    }
                    else
                    {
                        ((IErrorHandler)ErrorHandler.Instance).HandleException(new PasswordChangeException(), UiTexts.msgPasswordChangeError_Hdr, UiTexts.msgPasswordChangeError, UserMessageType.Warning);
                        this.DialogResult = false;
                        this.Close();
                    }
                }
            }
            catch (Exception exc)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(exc);
                this.DialogResult = false;
                this.Close();
            }

            this.EnableInputAreas(true);
            this.Cursor = null;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is left unset, so ShowDialog returns false to the caller.
            this.Hide();
            this.Close();
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            this.loginManager.ShowLoginHelp();
        }
    }
}
