/*
 * Cloneable, read-only pairing of a display caption with an untyped object value, used as a
 * selectable option.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal partial interface IParameterValueOption : ICloneable
    {
        string Caption { get; }

        object Value { get; }
    }
}
