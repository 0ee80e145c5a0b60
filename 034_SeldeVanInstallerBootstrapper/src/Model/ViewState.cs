/*
 * One wizard screen: header text, a factory that builds its UserControl on demand, its action type
 * and the three footer button kinds.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    using System;
    using System.Windows.Controls;
    using HelperClasses.Enums;
    using HelperClasses.Interface;

    public class ViewState : IViewState
    {
        public string Header { get; set; }

        public Func<UserControl> View { get; set; }

        public ActionType ActionType { get; set; }

        public FooterButtonType FooterButton1 { get; set; }

        public FooterButtonType FooterButton2 { get; set; }

        public FooterButtonType FooterButton3 { get; set; }
    }
}
