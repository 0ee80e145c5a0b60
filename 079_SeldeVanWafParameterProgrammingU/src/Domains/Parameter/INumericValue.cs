/*
 * A double-valued primitive with a unit, a decimal count, typed validation and range limits, plus
 * typed copying from another numeric value.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface INumericValue : IPrimitiveValue, IValidatable<double>, IRangeLimited<double>
    {
        new double Value { get; set; }
        new double OriginalValue { get; }
        IMeasurementUnit Unit { get; }
        int NumberOfDecimals { get; }
        void CopyValueFrom(INumericValue source);
    }
}
