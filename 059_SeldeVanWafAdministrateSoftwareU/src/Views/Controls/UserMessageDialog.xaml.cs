/*
 * Shows a modal message box and reports which button the user pressed. ShowDialog fills in the
 * header and message and picks a title, image and button set from the message type. It also shows
 * error details when an exception is given, then blocks until the window closes. SetButtons builds
 * the toolbar buttons, and each button's click handler writes the shared _returnOption field that
 * ShowDialog returns. A Ctrl+C binding set up in the constructor copies the visible texts to the
 * clipboard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels.Commands;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls
{
    /// <summary>
    /// Interaction logic for UserMessageDialog.xaml
    /// </summary>
    public partial class UserMessageDialog
    {
        /// <summary>
        /// Set only by a button click; if the window is closed another way, such as the title-bar
        /// close, it keeps its initial null and ShowDialog returns null.
        /// </summary>
        private bool? _returnOption;

        public UserMessageDialog()
        {
            InitializeComponent();
            this.Icon = Images.GetImageSource(Images.IconType.Main);

            // Binds the first input gesture of the standard Copy command (Ctrl+C) to a handler
            // that puts a plain-text dump of the title, texts, button captions and any error
            // details on the clipboard.
            this.InputBindings.Add(new InputBinding(new RelayCommand(o =>
            {
                StringBuilder text = new StringBuilder();
                string separator = new string('-', 20);
                text.AppendLine(separator);
                text.AppendLine(this.Title);
                text.AppendLine(separator);
                text.AppendLine(this._header.Text);
                text.AppendLine();
                text.AppendLine(this._message.Text);
                text.AppendLine(separator);
                // Button captions are listed in toolbar order, one per line; for a confirmation
                // this gives "Yes" and then "No" in the UI language.
                List<Button> buttons = this._buttonToolbar.Children.OfType<Button>().ToList();
                buttons.ForEach(b => text.AppendLine(b.Content.ToString()));
                text.AppendLine(separator);
                // The expander is made visible only when ShowDialog received an exception, so the
                // detail lines are copied only in that case.
                if (this._detailsExpander.Visibility == Visibility.Visible)
                {
                    text.AppendLine(string.Format("{0} {1}", UiTexts.lblReportCode, this._errorCodeTextBlock.Text));
                    text.AppendLine(string.Format("{0} {1}", UiTexts.lblErrorDescription, this._errorDescriptionTextBlock.Text));
                    text.AppendLine(string.Format("{0} {1}", UiTexts.lblSuggestedAction, this._actionSuggestedTextBlock.Text));
                    text.AppendLine(string.Format("{0} {1}", UiTexts.lblApplicationInformation, this._applicationInformationTextBlock.Text));
                    text.AppendLine(string.Format("{0} {1}", UiTexts.lblUserInformation, this._userInformationTextBlock.Text));
                    
                    text.AppendLine();
                    text.AppendLine(string.Format("{0} {1}", UiTexts.lblDebugInformation, this._debugInformationTextBlock.Text));
                }

                Clipboard.SetText(text.ToString());
            }), ApplicationCommands.Copy.InputGestures[0]));
        }

        [Obsolete("Use 'SeldeVan.Waf.Ui.Common.UserMessageDialog' instead!")]
        public bool? ShowDialog(UserMessageType messageType, bool defaultOption, string header, string message, AdministrateSoftwareException exception)
        {
            this._header.Text = header;
            this._message.Text = message;
            // Confirmation and warning get Yes/No buttons with the caller's default. Information,
            // error and authorization get a single Close button.
            switch (messageType)
            {
                case UserMessageType.Confirmation:
                    this.Title = UiTexts.hdrConfirmation;
                    this._image.Source = Images.GetImageSource(Images.ImageTypeLarge.Confirmation);
                    this.SetButtons(defaultOption, true, false);
                    break;
                case UserMessageType.Warning:
                    this.Title = UiTexts.hdrWarning;
                    this._image.Source = Images.GetImageSource(Images.ImageTypeLarge.Warning);
                    this.SetButtons(defaultOption, true, false);
                    break;
                case UserMessageType.Information:
                    this.Title = UiTexts.hdrInformation;
                    this._image.Source = Images.GetImageSource(Images.ImageTypeLarge.Information);
                    this.SetButtons(false, false);
                    break;
                case UserMessageType.Error:
                    this.Title = UiTexts.hdrError;
                    this._image.Source = Images.GetImageSource(Images.ImageTypeLarge.Error);
                    this.SetButtons(false, false);
                    break;
                case UserMessageType.Authorization:
                    this.Title = UiTexts.hdrAuthorization;
                    this._image.Source = Images.GetImageSource(Images.ImageTypeLarge.Lock);
                    this.SetButtons(false, false);
                    break;
            }

            // Description and suggestion are resource lookups keyed by the error code. For
            // example, code "123" reads the keys "strDescription123" and "strSuggestion123".
            if (exception != null)
            {
                this._detailsExpander.Visibility = Visibility.Visible;
                this._errorCodeTextBlock.Text = exception.ErrorCode;
                this._errorDescriptionTextBlock.Text = Texts.GetText("strDescription" + exception.ErrorCode);
                this._actionSuggestedTextBlock.Text = Texts.GetText("strSuggestion" + exception.ErrorCode);
                this._applicationInformationTextBlock.Text = string.Format("{0} {1}, {2} {3}", UiTexts.lblApplicationId, exception.ApplicationId, UiTexts.lblApplicationName, exception.ApplicationName);
                this._userInformationTextBlock.Text = string.Format("{0}: {1}, {2}: {3}", UiTexts.strUserID, exception.UserId, UiTexts.strClientID, exception.ClientId);
                this._debugInformationTextBlock.Text = exception.ToString();
            }

            this.Topmost = false;
            // An owner the caller already set is kept. Otherwise the application's main window
            // becomes the owner so the dialog opens centred over it.
            if (this.Owner == null)
            {
                this.Owner = Application.Current.MainWindow;
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            // Blocks until a button handler or the window itself closes the dialog. The value
            // stored by the clicked button is then returned.
            this.ShowDialog();
            return this._returnOption;
        }

        /// <summary>
        /// Rebuilds the toolbar with one button per entry in options, in order, with TabIndex
        /// matching the position. The boolean of the pressed button becomes the dialog result.
        /// </summary>
        private void SetButtons(bool defaultOption, params bool[] options)
        {
            this._buttonToolbar.Children.Clear();
            List<bool> localOptions = options.ToList();
            for (int index = 0; index < localOptions.Count(); index++)
            {
                bool option = localOptions[index];
                Button button = new Button { TabIndex = index };
                // A single false option reads Close instead of No. For example, SetButtons(false,
                // false) yields one Close button returning false.
                if (localOptions.Count == 1 && option == false)
                {
                    button.Content = UiTexts.fcnClose;
                }
                else
                {
                    button.Content = option ? UiTexts.fcnYes : UiTexts.fcnNo;
                }

                // Each button captures its own option value, so clicking it stores that value
                // before closing.
                button.Click += (sender, args) =>
                {
                    this._returnOption = option;
                    this.Close();
                };

                // The button whose option equals defaultOption takes focus when the window is
                // activated. With SetButtons(true, true, false), Yes gets focus. The handler stays
                // attached, so focus returns there on every activation.
                if (option == defaultOption)
                {
                    this.Activated += (sender, args) => button.Focus();
                }

                this._buttonToolbar.Children.Add(button);
            }
        }
    }
}
