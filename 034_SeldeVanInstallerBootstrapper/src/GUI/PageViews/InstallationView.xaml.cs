using System;
using System.Windows;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;
using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class InstallationView : UserControl, IView
    {
        public InstallationView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message the view model asks for and passes the answer (Yes) back.
        /// </summary>
        public void OnViewModelViewCallbackEvent(object sender, ViewMessageCallbackEventArgs<bool> e)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                var answer = MessageBox.Show(e.Message, e.Caption, MessageBoxButton.YesNo, MessageBoxImage.Warning);
                e.Callback(answer == MessageBoxResult.Yes);
            }));
        }
    }
}
