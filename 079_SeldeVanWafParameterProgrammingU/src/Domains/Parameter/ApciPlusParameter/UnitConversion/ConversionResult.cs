/*
 * Carries the outcome of a measurement-system conversion: the unit chosen, the converted values
 * and their decimal count.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.UnitConversion
{
    [ExcludeFromCodeCoverage]
    internal class ConversionResult
    {
        internal IMeasurementUnit NewUnit { get; set; }

        internal IEnumerable<double> Values { get; set; }

        internal int NewNumberOfDecimals { get; set; }
    }
}
