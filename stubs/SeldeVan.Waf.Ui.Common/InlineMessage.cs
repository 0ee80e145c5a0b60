/*
 * Stand-in for SeldeVan.Waf.Ui.Common.InlineMessage (the maker's UI framework): a message strip in a
 * view, coloured by InlineMessageType, with a bold header and the message; hidden until ShowMessage and
 * again after ResetMessage. A message shown with an id is only taken away by ResetMessage with that id
 * (or by ResetMessage()).
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SeldeVan.Waf.Ui.Common
{
    public class InlineMessage : UserControl
    {
        private readonly Border border;
        private readonly TextBlock headerText;
        private readonly TextBlock messageText;
        private string currentMessageId;

        public InlineMessage()
        {
            headerText = new TextBlock { FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap };
            messageText = new TextBlock { TextWrapping = TextWrapping.Wrap };
            var panel = new StackPanel();
            panel.Children.Add(headerText);
            panel.Children.Add(messageText);
            border = new Border { BorderThickness = new Thickness(1), Padding = new Thickness(8, 4, 8, 4), Margin = new Thickness(0, 0, 0, 4), Child = panel };
            Content = border;
            ResetMessage();
        }

        public InlineMessageType MessageType { get; private set; }

        public void ShowMessage(InlineMessageType messageType, string message, string header)
        {
            ShowMessage(messageType, message, header, null);
        }

        public void ShowMessage(InlineMessageType messageType, string message, string header, string messageId)
        {
            MessageType = messageType;
            currentMessageId = messageId;
            headerText.Text = header ?? string.Empty;
            headerText.Visibility = string.IsNullOrEmpty(header) ? Visibility.Collapsed : Visibility.Visible;
            messageText.Text = message ?? string.Empty;
            messageText.Visibility = string.IsNullOrEmpty(message) ? Visibility.Collapsed : Visibility.Visible;

            Color color;
            switch (messageType)
            {
                case InlineMessageType.Error:
                    color = Colors.Firebrick;
                    break;
                case InlineMessageType.Warning:
                    color = Colors.DarkOrange;
                    break;
                case InlineMessageType.Success:
                    color = Colors.ForestGreen;
                    break;
                default:
                    color = Colors.SteelBlue;
                    break;
            }

            border.BorderBrush = new SolidColorBrush(color);
            border.Background = new SolidColorBrush(Color.FromArgb(0x22, color.R, color.G, color.B));
            Visibility = messageType == InlineMessageType.None ? Visibility.Collapsed : Visibility.Visible;
        }

        public void ResetMessage()
        {
            MessageType = InlineMessageType.None;
            currentMessageId = null;
            headerText.Text = string.Empty;
            messageText.Text = string.Empty;
            Visibility = Visibility.Collapsed;
        }

        public void ResetMessage(string messageId)
        {
            if (currentMessageId == messageId)
            {
                ResetMessage();
            }
        }
    }
}
