/*
 * A unit with a caption and an id that can be compared and ordered. It reports whether it is valid
 * and whether a target measurement system needs conversion.
 */
using System;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IMeasurementUnit : IEquatable<IMeasurementUnit>, IComparable<IMeasurementUnit>
    {
        string Caption { get; }
        string Id { get; }
        bool IsValidUnit { get; }
        bool IsConversionRequired(MeasurementSystem target);
    }
}
