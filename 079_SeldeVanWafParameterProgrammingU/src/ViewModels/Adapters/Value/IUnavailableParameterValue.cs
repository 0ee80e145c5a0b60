namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    /// <summary>A parameter value that cannot be shown or edited (inconsistent or unsupported).</summary>
    internal interface IUnavailableParameterValue : IParameterValue
    {
    }
}
