/*
 * An array value whose elements are values, which can be copied in bulk from another array value.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IArrayValue : IComplexValue
    {
        IEnumerable<IValue> Value { get; }
        void CopyValueFrom(IArrayValue source);
    }
}
