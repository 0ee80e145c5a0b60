/*
 * Holds one navigation stack entry: a view model, its view, and the host showing it.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager
{
    using ViewModels;
    using UserControls;

    internal class ViewStackMember : IViewStackMember
    {
        public IView View { get; set; }

        public INavigableHostUserControl Host { get; set; }

        public IViewModel ViewModel { get; set; }
    }
}
