/*
 * A value with an untyped original value and a flag telling whether one exists.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IPrimitiveValue : IValue
    {
        object OriginalValue { get; }
        bool HasOriginalValue { get; }
    }
}
