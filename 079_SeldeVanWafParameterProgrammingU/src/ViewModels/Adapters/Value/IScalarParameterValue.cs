/*
 * Validatable numeric parameter value: a settable double with read-only Minimum, Maximum, decimal
 * count and unit, plus a call to refresh the limits.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal partial interface IScalarParameterValue : IValidatableParameterValue
    {
        double Value { get; set; }

        int NumberOfDecimals { get; }

        double Maximum { get; }

        double Minimum { get; }

        IUnit Unit { get; }

        void RefreshLimits();
    }
}
