/*
 * Represents a unit of measurement by a string id and a display caption. Units are shared through
 * a static cache so that repeated lookups return the same instance. FindOrCreate builds the id
 * from a dimension id and a unit id, while ByCaption finds a unit by caption or creates one whose
 * id is the caption itself. Equality and ordering depend on Id only, and conversion checks depend
 * on Caption only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.Utility.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    using UnitConversion = SeldeVan.Waf.Utility.Common.UnitConversion;

    internal sealed class MeasurementUnit : IMeasurementUnit
    {
        /// <summary>
        /// Shared by every caller in the process and never cleared, so a unit created once is
        /// returned for the rest of the run.
        /// </summary>
        private static readonly Dictionary<string, IMeasurementUnit> cachedMeasurementUnits = new Dictionary<string, IMeasurementUnit>();
        private readonly string id;
        private readonly string caption;

        private MeasurementUnit(string id, string caption)
        {
            // Both id and caption must contain a non-whitespace character, otherwise
            // ArgumentNullException is thrown.
            if (string.IsNullOrWhiteSpace(id)) { throw new ArgumentNullException("id"); }
            if (string.IsNullOrWhiteSpace(caption)) { throw new ArgumentNullException("caption"); }
            this.id = id;
            this.caption = caption;
        }

        public string Caption
        {
            get { return caption; }
        }

        public string Id
        {
            get { return id; }
        }

        public bool IsValidUnit
        {
            // Returns false only for the two listed ids, compared ignoring case; any other id
            // counts as valid.
            get { return !Id.Equals("Dimension_0_Unit_0", StringComparison.OrdinalIgnoreCase) && !Id.Equals("0_0", StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsConversionRequired(MeasurementSystem target)
        {
            // Metric passes false and US passes true to the conversion helper. Unknown throws
            // ArgumentException, and any other enum value reports that conversion is needed.
            switch (target)
            {
                case MeasurementSystem.Unknown:
                    throw new ArgumentException("Can't convert to unknown measurement system");

                case MeasurementSystem.Metric:
                    return UnitConversion.IsConversionRequired(false, Caption);

                case MeasurementSystem.US:
                    return UnitConversion.IsConversionRequired(true, Caption);

                default:
                    return true;
            }
        }

        public bool Equals(IMeasurementUnit other)
        {
            // Two units are equal when their ids match ignoring case; captions are not compared.
            return other != null && Id.Equals(other.Id, StringComparison.OrdinalIgnoreCase);
        }

        public int CompareTo(IMeasurementUnit other)
        {
            // Uses ordinal, case-sensitive ordering, and any unit sorts after null.
            return other != null ? string.CompareOrdinal(Id, other.Id) : 1;
        }

        public override bool Equals(object obj)
        {
            // An object that is not an IMeasurementUnit becomes null through the as-cast and so
            // compares unequal.
            return obj != null && Equals(obj as IMeasurementUnit);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override string ToString()
        {
            return Caption;
        }

        public static IMeasurementUnit FindOrCreate(string unitId, string dimensionId, string caption)
        {
            // For example, dimensionId "4" and unitId "2" give the id "4_2", which serves as both
            // the cache key and the unit's Id.
            string id = dimensionId + "_" + unitId;
            IMeasurementUnit item;

            // A cached unit is returned as is, even if the caption passed now differs from the one
            // it was created with.
            if (cachedMeasurementUnits.TryGetValue(id, out item))
            {
                return item;
            }

            item = new MeasurementUnit(id, caption);
            cachedMeasurementUnits.Add(id, item);
            return item;
        }

        public static IMeasurementUnit ByCaption(string caption)
        {
            // Scans every cached unit and matches the caption ignoring case, whichever way that
            // unit was created.
            IMeasurementUnit item = cachedMeasurementUnits.Select(i => i.Value).FirstOrDefault(i => i.Caption.Equals(caption, StringComparison.OrdinalIgnoreCase));
            if (item != null) { return item; }

            // With no match, the caption serves as both id and cache key. Add throws
            // ArgumentException if that key is already cached.
            item = new MeasurementUnit(caption, caption);
            cachedMeasurementUnits.Add(caption, item);
            return item;
        }
    }
}
