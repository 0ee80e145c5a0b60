// Stand-in for the product service's unit conversion: linear conversions between the metric units the product
// description file uses and their US counterparts.
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ProductService.Services;

namespace ProductServiceStandIn
{
    public static class UnitConverter
    {
        // unit -> (base unit, factor, offset): value_in_base = value * factor + offset
        private static readonly Dictionary<string, Tuple<string, double, double>> Units = new Dictionary<string, Tuple<string, double, double>>(StringComparer.OrdinalIgnoreCase)
        {
            { "km", Tuple.Create("m", 1000.0, 0.0) },
            { "mi", Tuple.Create("m", 1609.344, 0.0) },
            { "m", Tuple.Create("m", 1.0, 0.0) },
            { "ft", Tuple.Create("m", 0.3048, 0.0) },
            { "km/h", Tuple.Create("m/s", 1 / 3.6, 0.0) },
            { "mph", Tuple.Create("m/s", 0.44704, 0.0) },
            { "°C", Tuple.Create("K", 1.0, 273.15) },
            { "°F", Tuple.Create("K", 5.0 / 9.0, 273.15 - 32 * 5.0 / 9.0) },
            { "l", Tuple.Create("m3", 0.001, 0.0) },
            { "gal", Tuple.Create("m3", 0.003785411784, 0.0) },
            { "kg", Tuple.Create("kg", 1.0, 0.0) },
            { "lb", Tuple.Create("kg", 0.45359237, 0.0) },
            { "bar", Tuple.Create("Pa", 100000.0, 0.0) },
            { "kPa", Tuple.Create("Pa", 1000.0, 0.0) },
            { "psi", Tuple.Create("Pa", 6894.757293168, 0.0) },
            { "h", Tuple.Create("s", 3600.0, 0.0) },
        };

        private static readonly Dictionary<string, string> UsCounterparts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "km", "mi" }, { "m", "ft" }, { "km/h", "mph" }, { "°C", "°F" }, { "l", "gal" }, { "kg", "lb" }, { "bar", "psi" }, { "kPa", "psi" },
        };

        public static double Convert(double value, string from, string to)
        {
            if (string.Equals(from, to, StringComparison.OrdinalIgnoreCase))
            {
                return value;
            }
            Tuple<string, double, double> source, target;
            if (from == null || to == null || !Units.TryGetValue(from, out source) || !Units.TryGetValue(to, out target) || source.Item1 != target.Item1)
            {
                throw new ArgumentException(string.Format("Cannot convert from '{0}' to '{1}'.", from, to));
            }
            return (value * source.Item2 + source.Item3 - target.Item3) / target.Item2;
        }

        /// <summary>The unit <paramref name="unit"/> is shown in under the given measurement system.</summary>
        public static string Counterpart(string unit, MeasurementSystemType system)
        {
            bool us = system.ToString().StartsWith("Us", StringComparison.OrdinalIgnoreCase) || system.ToString().EndsWith("Imperial", StringComparison.OrdinalIgnoreCase);
            if (us)
            {
                string counterpart;
                return unit != null && UsCounterparts.TryGetValue(unit, out counterpart) ? counterpart : unit;
            }
            foreach (var pair in UsCounterparts)
            {
                if (string.Equals(pair.Value, unit, StringComparison.OrdinalIgnoreCase))
                {
                    return pair.Key;
                }
            }
            return unit;
        }
    }
}
