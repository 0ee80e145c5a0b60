/*
 * A numeric value that also exposes a native numeric value behind it.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IConvertedNumericValue : INumericValue
    {
        INumericValue NativeValue { get; }
    }
}
