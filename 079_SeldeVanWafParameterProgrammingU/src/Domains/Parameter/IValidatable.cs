/*
 * Validity checks for an untyped value, plus a typed variant that adds typed checking and a
 * Validate method.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IValidatable
    {
        bool IsValid(object value);
    }

    internal interface IValidatable<in T> : IValidatable
    {
        bool IsValid(T value);
        void Validate(T value);
    }
}
