namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using SeldeVan.Baf.Utility.Interfaces;

    /// <summary>
    /// Defines methods and properties for template parameter values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal partial interface ITemplateParameterValue : IParameterValue
    {
        bool IsValid { get; }
    }
}
