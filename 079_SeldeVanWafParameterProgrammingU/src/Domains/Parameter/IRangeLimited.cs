/*
 * Range checks against a minimum and a maximum, either for the current value or for a given
 * untyped value, with a typed check in the generic variant.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IRangeLimited
    {
        bool IsInRange();
        bool IsInRange(object value);
        double Maximum { get; }
        double Minimum { get; }
    }

    internal interface IRangeLimited<in T> : IRangeLimited
    {
        bool IsInRange(T value);
    }
}
