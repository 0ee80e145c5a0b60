namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    /// <summary>An item that can be shown in a parameter list (parameters, node rows, relation rows).</summary>
    internal interface IBindableToList
    {
    }
}
