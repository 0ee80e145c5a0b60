/*
 * A composite value made of struct members, which can be copied in bulk from another struct value.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IStructValue : IComplexValue
    {
        IEnumerable<IStructMember> Value { get; }
        void CopyValueFrom(IStructValue source);
    }
}
