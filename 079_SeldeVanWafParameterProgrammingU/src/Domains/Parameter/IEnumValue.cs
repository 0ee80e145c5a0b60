/*
 * An integer-backed enumerated value with its items, where each item pairs a caption with an
 * integer. Current and original values are integers, and they are validated and copied as such.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IEnumValue : IPrimitiveValue, IValidatable<int>
    {
        new int Value { get; set; }
        IEnumerable<IEnumItem> Items { get; }
        new int OriginalValue { get; }
        void CopyValueFrom(IEnumValue source);
    }

    internal interface IEnumItem
    {
        string Caption { get; }
        int Value { get; }
    }
}
