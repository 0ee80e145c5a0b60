/*
 * Window that hosts a MainView and closes itself when that view raises CloseButtonClick.
 */
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.SupportInformation;

namespace SeldeVan.Waf.SupportInformation.Standalone
{
    public partial class Container : Window
    {
        public Container()
        {
            this.InitializeComponent();

            var mainView = new MainView();
            // The handler ignores the sender and simply closes this window.
            mainView.CloseButtonClick += (sender) => Close();

            this.Content.Children.Add(mainView);
        }
    }
}
