namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    /// <summary>A view model the view manager navigates to; the view factory picks its view by the view model's type.</summary>
    internal interface IViewModel
    {
    }
}
