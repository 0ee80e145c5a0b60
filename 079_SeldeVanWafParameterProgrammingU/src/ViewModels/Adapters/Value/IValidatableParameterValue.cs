/*
 * Parameter value adding an IsInRange check; complex, scalar and string parameter values all
 * derive from it.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal partial interface IValidatableParameterValue : IParameterValue
    {
        bool IsInRange();
    }
}
