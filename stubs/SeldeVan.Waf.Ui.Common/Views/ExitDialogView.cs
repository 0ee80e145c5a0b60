/*
 * Stand-in for SeldeVan.Waf.Ui.Common.Views.ExitDialogView (the maker's UI framework): the modal
 * "exit the application?" question; DialogResult is true when the user chooses to exit.
 */
using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Waf.Ui.Common.Views
{
    public class ExitDialogView : Window
    {
        public ExitDialogView()
        {
            Title = "Exit";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            if (Application.Current != null && Application.Current.MainWindow != null && Application.Current.MainWindow.IsVisible)
            {
                Owner = Application.Current.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            var exit = new Button { Content = "Yes", MinWidth = 80, Margin = new Thickness(6, 0, 0, 0), IsDefault = true };
            exit.Click += (sender, e) => DialogResult = true;
            var stay = new Button { Content = "No", MinWidth = 80, Margin = new Thickness(6, 0, 0, 0), IsCancel = true };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(0, 12, 0, 0) };
            buttons.Children.Add(exit);
            buttons.Children.Add(stay);

            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = "Do you want to exit the application?" });
            panel.Children.Add(buttons);
            Content = panel;
        }
    }
}
