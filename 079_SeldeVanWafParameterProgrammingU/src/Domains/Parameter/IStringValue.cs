/*
 * Narrows the primitive value to string, with typed validation, range checks and copying.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IStringValue : IPrimitiveValue, IValidatable<string>, IRangeLimited<string>
    {
        new string Value { get; set; }
        new string OriginalValue { get; }
        void CopyValueFrom(IStringValue source);
    }
}
