/*
 * Stand-in for SeldeVan.Baf.Core.Ui.Views.BafMessageBox (the message box of the Baf core UI shell, not in the
 * repository): a modal window with a header, a message and one button per given caption. The first button
 * answers true, every other one false; closing the window answers null. defaultResult Yes/OK makes the first
 * button the default one, otherwise the last.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Baf.Core.Ui.Views
{
    public class BafMessageBox : Window
    {
        public enum MessageType
        {
            Information,
            Question,
            Warning,
            Error
        }

        private BafMessageBox(MessageType type, string message, string header, IList<string> buttons, MessageBoxResult defaultResult)
        {
            Title = header;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;

            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = header, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 0, 0, 8) });
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, MaxWidth = 480 });

            var buttonPanel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            var firstIsDefault = defaultResult == MessageBoxResult.Yes || defaultResult == MessageBoxResult.OK;
            for (var i = 0; i < buttons.Count; i++)
            {
                var answer = i == 0;
                var button = new Button { Content = buttons[i], MinWidth = 80, Margin = new Thickness(6, 0, 0, 0) };
                button.IsDefault = firstIsDefault ? i == 0 : i == buttons.Count - 1;
                button.Click += (sender, e) => DialogResult = answer;
                buttonPanel.Children.Add(button);
            }
            panel.Children.Add(buttonPanel);
            Content = panel;
            Tag = type;
        }

        public static bool? Show(MessageType type, string message, string header, List<string> buttons)
        {
            return Show(type, message, header, buttons, MessageBoxResult.None);
        }

        public static bool? Show(MessageType type, string message, string header, List<string> buttons, MessageBoxResult defaultResult)
        {
            return new BafMessageBox(type, message, header, buttons, defaultResult).ShowDialog();
        }
    }
}
