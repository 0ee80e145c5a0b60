namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using SeldeVan.Waf.Utility.Ui;

    /// <summary>The dialog window the view manager shows a view in; the view is its direct content.</summary>
    [ExcludeFromCodeCoverage]
    internal class PopUpWindow : WafPopupWindow, IPopUpWindow
    {
        public PopUpWindow(IView view, Window owner)
            : base((FrameworkElement)view, view.Title, view.WindowSize)
        {
            if (owner != null && owner != this)
            {
                this.Owner = owner;
            }
        }

        public IView CurrentView
        {
            get { return this.Content as IView; }
            set { this.Content = value; }
        }
    }
}
