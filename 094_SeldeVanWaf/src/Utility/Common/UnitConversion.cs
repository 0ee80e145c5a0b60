/*
 * Whether a value shown in a unit has to be converted for the measurement system the user shows values in: a metric
 * unit with a US customary counterpart needs converting for an imperial (US) target, a US customary unit for a metric
 * target. Other units (%, rpm, V, s, ...) are the same in both systems. The conversion itself is the product
 * service's (ConvertUnitTask).
 */
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.Utility.Common
{
    public static class UnitConversion
    {
        private static readonly HashSet<string> MetricUnits = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "km", "m", "cm", "mm", "km/h", "m/s", "°C", "l", "ml", "l/h", "km/l", "l/100km", "kg", "g", "t", "bar", "mbar", "kPa", "MPa", "Nm", "kW",
        };

        private static readonly HashSet<string> ImperialUnits = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "mi", "ft", "in", "yd", "mph", "ft/s", "°F", "gal", "qt", "fl oz", "gal/h", "mpg", "lb", "oz", "ton", "psi", "inHg", "lbf ft", "lb ft", "hp",
        };

        public static bool IsConversionRequired(bool imperial, string unit)
        {
            if (string.IsNullOrWhiteSpace(unit))
            {
                return false;
            }

            return imperial ? MetricUnits.Contains(unit.Trim()) : ImperialUnits.Contains(unit.Trim());
        }
    }
}
