/*
 * Code-behind for the corrupted-tasks popup view. It sets the view's language from the current
 * thread culture, builds the XAML content, optionally binds a view model, and closes its host
 * window when the close button is clicked.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
    internal partial class CorruptedTasksPopupBaseView
    {
        public CorruptedTasksPopupBaseView()
        {
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
        }

        public CorruptedTasksPopupBaseView(CorruptedTasksPopupBaseViewModel model)
        {
            Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
            InitializeComponent();
            DataContext = model;
        }

        private void ButtonClose_OnClick(object sender, RoutedEventArgs e)
        {
            var parent = Window.GetWindow(this);
            // GetWindow returns null when the view is not hosted in a window, and in that case the
            // click does nothing.
            parent?.Close();
        }
    }
}
