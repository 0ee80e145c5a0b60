/*
 * Declares a validatable parameter value built from a sequence of captioned items, each wrapping
 * its own parameter value.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System.Collections.Generic;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal partial interface IComplexParameterValue : IValidatableParameterValue
    {
        IEnumerable<IComplexParameterValueItem> Items { get; }

        void RefreshNodeValues();
    }
}
