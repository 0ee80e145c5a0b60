/*
 * Narrows the primitive value to bool for both current and original, with typed copying.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IBooleanValue : IPrimitiveValue
    {
        new bool Value { get; set; }
        new bool OriginalValue { get; }
        void CopyValueFrom(IBooleanValue source);
    }
}
