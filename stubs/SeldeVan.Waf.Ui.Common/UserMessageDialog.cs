/*
 * Stand-in for SeldeVan.Waf.Ui.Common.UserMessageDialog (the maker's UI framework): the modal WPF
 * message window with a title and icon by message type, a header, the message, optional details and
 * code (collapsed), and the buttons of an IButtonDefinition. Returns true/false by the button pressed,
 * null when the window is closed otherwise. Enter/Escape follow the default button.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using Image = System.Windows.Controls.Image;

namespace SeldeVan.Waf.Ui.Common
{
    public class UserMessageDialog : Window, IUserMessageDialogExtended
    {
        private bool? answer;

        public UserMessageDialog()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            MinWidth = 360;
            MaxWidth = 640;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        public static bool? Show(UserMessageType messageType, string header, string message, IButtonDefinition buttons)
        {
            return new UserMessageDialog().ShowDialog(messageType, header, message, buttons, null, null, null);
        }

        public static bool? Show(UserMessageType messageType, string header, string message, IButtonDefinition buttons, Window owner)
        {
            return new UserMessageDialog().ShowDialog(messageType, header, message, buttons, null, null, owner);
        }

        public static bool? Show(UserMessageType messageType, string header, string message, IButtonDefinition buttons, string details, Window owner)
        {
            return new UserMessageDialog().ShowDialog(messageType, header, message, buttons, details, null, owner);
        }

        public static string ExceptionToString(Exception ex)
        {
            return ex == null ? string.Empty : ex.ToString();
        }

        public bool? ShowDialog(UserMessageType messageType, string header, string message, IButtonDefinition buttons)
        {
            return ShowDialog(messageType, header, message, buttons, null, null, null);
        }

        public bool? ShowDialog(UserMessageType messageType, string header, string message, IButtonDefinition buttons, Window owner)
        {
            return ShowDialog(messageType, header, message, buttons, null, null, owner);
        }

        public bool? ShowDialog(UserMessageType messageType, string header, string message, IButtonDefinition buttons, string details, string code, Window owner)
        {
            Title = TitleFor(messageType);
            Content = BuildContent(messageType, header, message, buttons ?? ButtonDefinition.Close, details, code);

            if (owner != null && !ReferenceEquals(owner, this))
            {
                Owner = owner;
            }

            if (Owner == null && Application.Current != null && Application.Current.MainWindow != null
                && !ReferenceEquals(Application.Current.MainWindow, this) && Application.Current.MainWindow.IsVisible)
            {
                Owner = Application.Current.MainWindow;
            }

            if (Owner != null)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            answer = null;
            base.ShowDialog();
            return answer;
        }

        /// <summary>Closes the dialog from any thread (the answer stays null).</summary>
        public void CloseDialog()
        {
            Dispatcher.Invoke(Close);
        }

        private static string TitleFor(UserMessageType messageType)
        {
            switch (messageType)
            {
                case UserMessageType.Confirmation:
                    return "Confirmation";
                case UserMessageType.Warning:
                    return "Warning";
                case UserMessageType.Error:
                case UserMessageType.ErrorWithoutSendConcernReport:
                    return "Error";
                case UserMessageType.Authorization:
                    return "Authorization";
                default:
                    return "Information";
            }
        }

        private static Icon IconFor(UserMessageType messageType)
        {
            switch (messageType)
            {
                case UserMessageType.Confirmation:
                    return SystemIcons.Question;
                case UserMessageType.Warning:
                    return SystemIcons.Warning;
                case UserMessageType.Error:
                case UserMessageType.ErrorWithoutSendConcernReport:
                    return SystemIcons.Error;
                case UserMessageType.Authorization:
                    return SystemIcons.Shield;
                default:
                    return SystemIcons.Information;
            }
        }

        private UIElement BuildContent(UserMessageType messageType, string header, string message, IButtonDefinition buttons, string details, string code)
        {
            var root = new DockPanel { Margin = new Thickness(12) };

            var buttonBar = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            DockPanel.SetDock(buttonBar, Dock.Bottom);
            root.Children.Add(buttonBar);

            var defaultIsFalse = buttons.DefaultAction == DefaultAction.DefaultToFalse && !string.IsNullOrEmpty(buttons.LabelForFalse);
            buttonBar.Children.Add(CreateButton(buttons.LabelForTrue, true, !defaultIsFalse, string.IsNullOrEmpty(buttons.LabelForFalse)));
            if (!string.IsNullOrEmpty(buttons.LabelForFalse))
            {
                buttonBar.Children.Add(CreateButton(buttons.LabelForFalse, false, defaultIsFalse, true));
            }

            var icon = IconFor(messageType);
            var image = new Image
            {
                Source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions()),
                Width = 32,
                Height = 32,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, 0, 12, 0)
            };
            DockPanel.SetDock(image, Dock.Left);
            root.Children.Add(image);

            var texts = new StackPanel();
            if (!string.IsNullOrEmpty(header))
            {
                texts.Children.Add(new TextBlock { Text = header, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 0, 0, 6) });
            }

            texts.Children.Add(new TextBlock { Text = message ?? string.Empty, TextWrapping = TextWrapping.Wrap });

            if (!string.IsNullOrEmpty(code) || !string.IsNullOrEmpty(details))
            {
                var detailText = string.IsNullOrEmpty(code) ? details : "Code: " + code + (string.IsNullOrEmpty(details) ? string.Empty : Environment.NewLine + details);
                texts.Children.Add(new Expander
                {
                    Header = "Details",
                    Margin = new Thickness(0, 8, 0, 0),
                    Content = new TextBox { Text = detailText, IsReadOnly = true, TextWrapping = TextWrapping.Wrap, MaxHeight = 240, VerticalScrollBarVisibility = ScrollBarVisibility.Auto }
                });
            }

            root.Children.Add(texts);
            return root;
        }

        private Button CreateButton(string label, bool value, bool isDefault, bool isCancel)
        {
            var button = new Button
            {
                Content = label,
                MinWidth = 80,
                Margin = new Thickness(6, 0, 0, 0),
                IsDefault = isDefault,
                IsCancel = isCancel
            };
            button.Click += (sender, e) =>
            {
                answer = value;
                Close();
            };
            if (isDefault)
            {
                Loaded += (sender, e) => button.Focus();
            }

            return button;
        }
    }
}
