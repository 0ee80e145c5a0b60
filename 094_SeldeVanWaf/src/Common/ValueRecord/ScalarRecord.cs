/*
 * Holds a decimal measurement together with its unit text and two reference ids, and renders it as
 * text. Formatting always uses the invariant culture, so the decimal separator is a period
 * whatever the machine's locale is. Equality is by value: two records are equal only if they have
 * the same runtime type and all four properties match. The hash code combines those same four
 * properties, so equal records always hash alike. The setters are private, so a record built by
 * the public constructor cannot change afterwards.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace SeldeVan.Waf.Common.ValueRecord
{
#pragma warning disable RCS1046
    public class ScalarRecord : ValueRecord, IScalarRecord
#pragma warning restore RCS1046
    {
        protected ScalarRecord()
        {
        }

        /// <summary>
        /// All four values are stored as given. Null or empty unit and reference strings are
        /// accepted here, and the converter passes empty strings and a dimension reference of 0
        /// when the source has none.
        /// </summary>
        public ScalarRecord(string unit, string unitGlobalDataRef, decimal value, long physicalDimensionDataRef)
        {
            Unit = unit;
            UnitGlobalDataRef = unitGlobalDataRef;
            PhysicalDimensionDataRef = physicalDimensionDataRef;
            Value = value;
        }

        /// <summary>
        /// Global parameter id of the corresponding Unit object.
        /// </summary>
        public virtual string UnitGlobalDataRef
        {
            get;
            private set;
        }

        /// <summary>
        /// Global parameter id of the corresponding PhysicalDimension object.
        /// </summary>
        public virtual long PhysicalDimensionDataRef
        {
            get;
            private set;
        }

        public virtual string Unit
        {
            get;
            private set;
        }

        public virtual decimal Value
        {
            get;
            private set;
        }

        public override string ToString()
        {
            return ToString(Value, Unit);
        }

        /// <summary>
        /// The unit is left out when it is null, blank, or "none" in any letter case with
        /// surrounding spaces. For example, (12.5m, "km") gives "12.5 km", while (12.5m, " None ")
        /// gives "12.5".
        /// </summary>
        public static string ToString(decimal value, string unit)
        {
            return string.IsNullOrWhiteSpace(unit) || unit.ToLower().Trim() == "none"
                ? ToStringWithoutUnit(value)
                : ToStringWithUnit(value, unit);
        }

        private static string ToStringWithoutUnit(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static string ToStringWithUnit(decimal value, string unit)
        {
            return $"{ToStringWithoutUnit(value)} {unit}";
        }

        /// <summary>
        /// This overload does no null check on other. The public Equals only calls it after ruling
        /// out null and a type mismatch.
        /// </summary>
        protected bool Equals(ScalarRecord other)
        {
            return string.Equals(UnitGlobalDataRef, other.UnitGlobalDataRef) &&
                   PhysicalDimensionDataRef == other.PhysicalDimensionDataRef && string.Equals(Unit, other.Unit)
                   && Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The exact runtime types must match, so an instance of a derived type is never equal
            // to a plain ScalarRecord, even when all its fields are the same.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((ScalarRecord) obj);
        }

        /// <summary>
        /// Each step multiplies the running hash by 397 and XORs in the next field, with null
        /// strings counting as 0. The unchecked block lets the multiplication wrap around instead
        /// of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (UnitGlobalDataRef != null ? UnitGlobalDataRef.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ PhysicalDimensionDataRef.GetHashCode();
                hashCode = (hashCode * 397) ^ (Unit != null ? Unit.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Value.GetHashCode();
                return hashCode;
            }
        }
    }
}
