/*
 * Narrows the primitive value to a byte array for both current and original, with typed copying.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IBlobValue : IPrimitiveValue
    {
        new byte[] Value { get; set; }
        new byte[] OriginalValue { get; }
        void CopyValueFrom(IBlobValue source);
    }
}
