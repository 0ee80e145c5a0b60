/*
 * Narrows the primitive value to DateTime for both current and original, adding typed validation
 * and typed copying from another date-time value.
 */
using System;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IDateTimeValue : IPrimitiveValue, IValidatable<DateTime>
    {
        new DateTime Value { get; set; }
        new DateTime OriginalValue { get; }
        void CopyValueFrom(IDateTimeValue source);
    }
}
