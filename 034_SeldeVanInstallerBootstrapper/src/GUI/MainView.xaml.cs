using System;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Installer.Bootstrapper.ViewModel;

namespace SeldeVan.Installer.GUI
{
    /// <summary>
    /// The installer window: header, the current wizard view and the footer buttons.
    /// </summary>
    public partial class MainView : Window
    {
        public MainView()
        {
            InitializeComponent();
            var locator = new ViewModelLocator();
            Header.DataContext = locator.HeaderViewModel;
            Footer.DataContext = locator.FooterViewModel;
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var mainViewModel = e.NewValue as MainViewModel;
            if (mainViewModel != null)
            {
                mainViewModel.ViewClose += (s, args) => Dispatcher.Invoke(new Action(Close));
            }
        }
    }
}
