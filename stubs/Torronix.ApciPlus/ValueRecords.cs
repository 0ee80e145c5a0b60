// Stand-in for the APCI+ vendor library (Torronix.ApciPlus): the value records of a parameter (scalar,
// string, enumeration, boolean, date/time, blob, array, struct) with their limits and validation.
// Only the members the suite uses (060, 076, 079, 080); the records are read from and written to the
// XML described in ParameterXml.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Torronix.ApciPlus.Architecture.Entities;

namespace Torronix.ApciPlus.Architecture.ValueRecord
{
    public enum RecordType
    {
        PrimitiveRecord,
        ArrayRecord,
        StructRecord,
        BlobRecord
    }

    public interface IValueRecord
    {
        bool HasValue { get; }
        RecordType RecordType { get; }
        bool IsPrimitive { get; }
        bool IsArray { get; }
        bool IsStruct { get; }
        bool IsBlob { get; }
    }

    public interface IPrimitiveRecord : IValueRecord
    {
        bool IsScalar { get; }
        bool IsString { get; }
        bool IsEnum { get; }
        bool IsBool { get; }
        bool IsDateTime { get; }
        PrimitiveValue Value { get; set; }
        bool IsValueChanged { get; }
        void ResetValueChanged();
        bool IsValid(PrimitiveValue value, out ValidationResult result);
        bool IsValid(PrimitiveValue value, ParameterContext context, out ValidationResult result);
    }

    public interface IPhysicalDimension
    {
        string Id { get; }
    }

    public interface IUnit
    {
        string Id { get; }
        string Caption { get; }
        IPhysicalDimension PhysicalDimension { get; }
    }

    public interface IScalarRecord : IPrimitiveRecord
    {
        IUnit Unit { get; }
        double MinValue { get; }
        double MaxValue { get; }
        int NumberOfDecimals { get; }
        double CurrentMinValue(ParameterContext context);
        double CurrentMaxValue(ParameterContext context);
    }

    public interface IStringRecord : IPrimitiveRecord
    {
        int MaxBytes { get; }
    }

    public interface IEnumCaption
    {
        string Caption { get; }
    }

    public interface IEnumRecord : IPrimitiveRecord
    {
        string Caption { get; }
        IDictionary<int, IEnumCaption> EnumIdentifierAndCaptions { get; }
    }

    public interface IBoolRecord : IPrimitiveRecord
    {
    }

    public interface IDateTimeRecord : IPrimitiveRecord
    {
    }

    public interface IBlobRecord : IValueRecord
    {
        byte[] Bytes { get; set; }
        bool IsValueChanged { get; }
        void ResetValueChanged();
    }

    public interface IArrayRecord : IValueRecord, IEnumerable<IValueRecord>
    {
    }

    public interface IStructMember
    {
        string Identifier { get; }
        string Caption { get; }
        IValueRecord ValueRecord { get; }
    }

    public interface IStructRecord : IValueRecord, IEnumerable<IStructMember>
    {
    }

    public enum ValidationResult
    {
        Ok,
        OutOfRange,
        RestrictedLowerLimit,
        RestrictedUpperLimit,
        MoreBytesThanCapacity,
        InvalidValue,
        ReadOnly
    }

    /// <summary>A primitive value (number, text, enumeration value, boolean or date/time).</summary>
    public struct PrimitiveValue
    {
        public PrimitiveValue(object value) : this() { Value = value; }

        public object Value { get; private set; }

        public static implicit operator PrimitiveValue(double value) { return new PrimitiveValue(value); }
        public static implicit operator PrimitiveValue(int value) { return new PrimitiveValue(value); }
        public static implicit operator PrimitiveValue(string value) { return new PrimitiveValue(value); }
        public static implicit operator PrimitiveValue(bool value) { return new PrimitiveValue(value); }
        public static implicit operator PrimitiveValue(DateTime value) { return new PrimitiveValue(value); }

        public static explicit operator double(PrimitiveValue value) { return Convert.ToDouble(value.Value, CultureInfo.InvariantCulture); }
        public static explicit operator int(PrimitiveValue value) { return Convert.ToInt32(value.Value, CultureInfo.InvariantCulture); }
        public static explicit operator string(PrimitiveValue value) { return value.Value == null ? null : Convert.ToString(value.Value, CultureInfo.InvariantCulture); }
        public static explicit operator bool(PrimitiveValue value) { return Convert.ToBoolean(value.Value, CultureInfo.InvariantCulture); }
        public static explicit operator DateTime(PrimitiveValue value) { return Convert.ToDateTime(value.Value, CultureInfo.InvariantCulture); }

        public override string ToString() { return Value == null ? string.Empty : Convert.ToString(Value, CultureInfo.InvariantCulture); }
    }

    internal abstract class RecordBase : IValueRecord
    {
        /// <summary>The parameter the record belongs to (for relations and access checks).</summary>
        internal ParameterBase Owner { get; set; }

        public abstract bool HasValue { get; }
        public abstract RecordType RecordType { get; }
        public bool IsPrimitive { get { return RecordType == RecordType.PrimitiveRecord; } }
        public bool IsArray { get { return RecordType == RecordType.ArrayRecord; } }
        public bool IsStruct { get { return RecordType == RecordType.StructRecord; } }
        public bool IsBlob { get { return RecordType == RecordType.BlobRecord; } }

        internal abstract void Clear();

        internal virtual void SetOwner(ParameterBase owner) { Owner = owner; }
    }

    internal abstract class PrimitiveRecordBase : RecordBase, IPrimitiveRecord
    {
        private object value;
        private bool isValueChanged;

        public override bool HasValue { get { return value != null; } }
        public override RecordType RecordType { get { return RecordType.PrimitiveRecord; } }
        public virtual bool IsScalar { get { return false; } }
        public virtual bool IsString { get { return false; } }
        public virtual bool IsEnum { get { return false; } }
        public virtual bool IsBool { get { return false; } }
        public virtual bool IsDateTime { get { return false; } }

        public PrimitiveValue Value
        {
            get
            {
                if (value == null)
                {
                    throw new InvalidOperationException("The record has no value.");
                }
                return new PrimitiveValue(value);
            }
            set
            {
                object converted = Normalize(value.Value);
                if (!Equals(converted, this.value))
                {
                    this.value = converted;
                    isValueChanged = true;
                }
            }
        }

        public bool IsValueChanged { get { return isValueChanged; } }

        public void ResetValueChanged() { isValueChanged = false; }

        internal object RawValue { get { return value; } }

        internal void Load(object raw)
        {
            value = raw == null ? null : Normalize(raw);
            isValueChanged = false;
        }

        internal override void Clear() { Load(null); }

        protected abstract object Normalize(object raw);

        public bool IsValid(PrimitiveValue candidate, out ValidationResult result)
        {
            return IsValid(candidate, null, out result);
        }

        public bool IsValid(PrimitiveValue candidate, ParameterContext context, out ValidationResult result)
        {
            if (Owner != null && Owner.AccessMode == AccessModeType.ReadOnly)
            {
                result = ValidationResult.ReadOnly;
                return false;
            }

            object converted;
            try
            {
                converted = Normalize(candidate.Value);
            }
            catch (FormatException)
            {
                result = ValidationResult.InvalidValue;
                return false;
            }
            catch (InvalidCastException)
            {
                result = ValidationResult.InvalidValue;
                return false;
            }

            result = Check(converted, context);
            return result == ValidationResult.Ok;
        }

        protected virtual ValidationResult Check(object converted, ParameterContext context)
        {
            return converted == null ? ValidationResult.InvalidValue : ValidationResult.Ok;
        }

        internal abstract string Format();

        internal abstract object Parse(string text);
    }

    internal sealed class PhysicalDimension : IPhysicalDimension
    {
        public PhysicalDimension(string id) { Id = id; }
        public string Id { get; private set; }
    }

    internal sealed class Unit : IUnit
    {
        public Unit(string id, string caption, string dimension)
        {
            Id = id;
            Caption = caption;
            PhysicalDimension = new PhysicalDimension(dimension);
        }

        public string Id { get; private set; }
        public string Caption { get; private set; }
        public IPhysicalDimension PhysicalDimension { get; private set; }
    }

    internal sealed class ScalarRecord : PrimitiveRecordBase, IScalarRecord
    {
        public ScalarRecord(IUnit unit, double min, double max, int decimals)
        {
            Unit = unit;
            MinValue = min;
            MaxValue = max;
            NumberOfDecimals = decimals;
        }

        public override bool IsScalar { get { return true; } }
        public IUnit Unit { get; private set; }
        public double MinValue { get; private set; }
        public double MaxValue { get; private set; }
        public int NumberOfDecimals { get; private set; }

        /// <summary>The lowest value allowed now: the parameters the context says must be less than this
        /// one push the lower limit up to their value.</summary>
        public double CurrentMinValue(ParameterContext context)
        {
            double min = MinValue;
            foreach (var other in RelatedScalars(context, lessThanThis: true))
            {
                min = Math.Max(min, other);
            }
            return min;
        }

        /// <summary>The highest value allowed now: the parameters the context says must be greater than
        /// this one pull the upper limit down to their value.</summary>
        public double CurrentMaxValue(ParameterContext context)
        {
            double max = MaxValue;
            foreach (var other in RelatedScalars(context, lessThanThis: false))
            {
                max = Math.Min(max, other);
            }
            return max;
        }

        private IEnumerable<double> RelatedScalars(ParameterContext context, bool lessThanThis)
        {
            if (context == null || Owner == null)
            {
                yield break;
            }

            string code = Owner.Id.Code;
            foreach (var relation in context.Relations)
            {
                string otherCode = lessThanThis
                    ? (relation.Greater == code ? relation.Less : null)
                    : (relation.Less == code ? relation.Greater : null);
                if (otherCode == null)
                {
                    continue;
                }

                IParameter other = context.Find(otherCode);
                if (other == null || !other.Value.HasValue)
                {
                    continue;
                }

                var otherScalar = other.Value as ScalarRecord;
                if (otherScalar == null)
                {
                    throw new Torronix.ApciPlus.Error.InvalidParameterRecordTypeInRelationException(
                        string.Format(CultureInfo.InvariantCulture, "Parameter '{0}' in a relation with '{1}' is not a scalar.", otherCode, code));
                }

                if (!SameDimension(otherScalar.Unit, Unit))
                {
                    throw new Torronix.ApciPlus.Error.PhysicalDimensionDoesNotMatchException(
                        string.Format(CultureInfo.InvariantCulture, "Parameters '{0}' and '{1}' have different physical dimensions.", otherCode, code));
                }

                yield return (double)otherScalar.Value;
            }
        }

        private static bool SameDimension(IUnit a, IUnit b)
        {
            string da = a == null ? null : a.PhysicalDimension.Id;
            string db = b == null ? null : b.PhysicalDimension.Id;
            return string.Equals(da, db, StringComparison.Ordinal);
        }

        protected override object Normalize(object raw)
        {
            if (raw == null) return null;
            var text = raw as string;
            double number = text != null
                ? double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture)
                : Convert.ToDouble(raw, CultureInfo.InvariantCulture);
            if (double.IsNaN(number) || double.IsInfinity(number))
            {
                throw new OverflowException("The value is not a finite number.");
            }
            return Math.Round(number, NumberOfDecimals);
        }

        protected override ValidationResult Check(object converted, ParameterContext context)
        {
            if (converted == null) return ValidationResult.InvalidValue;
            double number = (double)converted;
            if (number < MinValue || number > MaxValue) return ValidationResult.OutOfRange;
            if (context != null)
            {
                if (number < CurrentMinValue(context)) return ValidationResult.RestrictedLowerLimit;
                if (number > CurrentMaxValue(context)) return ValidationResult.RestrictedUpperLimit;
            }
            return ValidationResult.Ok;
        }

        internal override string Format() { return ((double)RawValue).ToString("R", CultureInfo.InvariantCulture); }

        internal override object Parse(string text) { return Normalize(text); }
    }

    internal sealed class StringRecord : PrimitiveRecordBase, IStringRecord
    {
        public StringRecord(int maxBytes) { MaxBytes = maxBytes; }

        public override bool IsString { get { return true; } }
        public int MaxBytes { get; private set; }

        protected override object Normalize(object raw) { return raw == null ? null : Convert.ToString(raw, CultureInfo.InvariantCulture); }

        protected override ValidationResult Check(object converted, ParameterContext context)
        {
            if (converted == null) return ValidationResult.InvalidValue;
            if (MaxBytes > 0 && Encoding.UTF8.GetByteCount((string)converted) > MaxBytes) return ValidationResult.MoreBytesThanCapacity;
            return ValidationResult.Ok;
        }

        internal override string Format() { return (string)RawValue; }

        internal override object Parse(string text) { return text ?? string.Empty; }
    }

    internal sealed class EnumCaption : IEnumCaption
    {
        public EnumCaption(string caption) { Caption = caption; }
        public string Caption { get; private set; }
    }

    internal sealed class EnumRecord : PrimitiveRecordBase, IEnumRecord
    {
        public EnumRecord(IDictionary<int, IEnumCaption> items) { EnumIdentifierAndCaptions = items; }

        public override bool IsEnum { get { return true; } }
        public IDictionary<int, IEnumCaption> EnumIdentifierAndCaptions { get; private set; }

        /// <summary>The caption of the current value.</summary>
        public string Caption
        {
            get
            {
                IEnumCaption caption;
                return HasValue && EnumIdentifierAndCaptions.TryGetValue((int)Value, out caption) ? caption.Caption : null;
            }
        }

        protected override object Normalize(object raw)
        {
            if (raw == null) return null;
            var text = raw as string;
            return text != null ? int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture) : Convert.ToInt32(raw, CultureInfo.InvariantCulture);
        }

        protected override ValidationResult Check(object converted, ParameterContext context)
        {
            if (converted == null) return ValidationResult.InvalidValue;
            return EnumIdentifierAndCaptions.ContainsKey((int)converted) ? ValidationResult.Ok : ValidationResult.OutOfRange;
        }

        internal override string Format() { return ((int)RawValue).ToString(CultureInfo.InvariantCulture); }

        internal override object Parse(string text) { return Normalize(text); }
    }

    internal sealed class BoolRecord : PrimitiveRecordBase, IBoolRecord
    {
        public override bool IsBool { get { return true; } }

        protected override object Normalize(object raw)
        {
            if (raw == null) return null;
            var text = raw as string;
            if (text != null)
            {
                if (text == "1") return true;
                if (text == "0") return false;
                return bool.Parse(text);
            }
            return Convert.ToBoolean(raw, CultureInfo.InvariantCulture);
        }

        internal override string Format() { return (bool)RawValue ? "true" : "false"; }

        internal override object Parse(string text) { return Normalize(text); }
    }

    internal sealed class DateTimeRecord : PrimitiveRecordBase, IDateTimeRecord
    {
        public override bool IsDateTime { get { return true; } }

        protected override object Normalize(object raw)
        {
            if (raw == null) return null;
            var text = raw as string;
            return text != null
                ? DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)
                : Convert.ToDateTime(raw, CultureInfo.InvariantCulture);
        }

        internal override string Format() { return ((DateTime)RawValue).ToString("o", CultureInfo.InvariantCulture); }

        internal override object Parse(string text) { return Normalize(text); }
    }

    internal sealed class BlobRecord : RecordBase, IBlobRecord
    {
        private byte[] bytes;
        private bool isValueChanged;

        public override bool HasValue { get { return bytes != null; } }
        public override RecordType RecordType { get { return RecordType.BlobRecord; } }

        public byte[] Bytes
        {
            get { return bytes; }
            set
            {
                if (bytes == null || value == null || !bytes.SequenceEqual(value))
                {
                    bytes = value;
                    isValueChanged = true;
                }
            }
        }

        public bool IsValueChanged { get { return isValueChanged; } }

        public void ResetValueChanged() { isValueChanged = false; }

        internal void Load(byte[] value)
        {
            bytes = value;
            isValueChanged = false;
        }

        internal override void Clear() { Load(null); }
    }

    internal sealed class ArrayRecord : RecordBase, IArrayRecord
    {
        private readonly List<RecordBase> items;

        public ArrayRecord(List<RecordBase> items) { this.items = items; }

        internal IList<RecordBase> Items { get { return items; } }

        public override bool HasValue { get { return items.Count > 0 && items.All(i => i.HasValue); } }
        public override RecordType RecordType { get { return RecordType.ArrayRecord; } }

        public IEnumerator<IValueRecord> GetEnumerator() { return items.Cast<IValueRecord>().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal override void Clear() { items.ForEach(i => i.Clear()); }

        internal override void SetOwner(ParameterBase owner)
        {
            base.SetOwner(owner);
            items.ForEach(i => i.SetOwner(owner));
        }
    }

    internal sealed class StructMember : IStructMember
    {
        public StructMember(string identifier, string caption, RecordBase record)
        {
            Identifier = identifier;
            Caption = caption;
            Record = record;
        }

        public string Identifier { get; private set; }
        public string Caption { get; private set; }
        internal RecordBase Record { get; private set; }
        public IValueRecord ValueRecord { get { return Record; } }
    }

    internal sealed class StructRecord : RecordBase, IStructRecord
    {
        private readonly List<StructMember> members;

        public StructRecord(List<StructMember> members) { this.members = members; }

        internal IList<StructMember> Members { get { return members; } }

        public override bool HasValue { get { return members.Count > 0 && members.All(m => m.Record.HasValue); } }
        public override RecordType RecordType { get { return RecordType.StructRecord; } }

        public IEnumerator<IStructMember> GetEnumerator() { return members.Cast<IStructMember>().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal override void Clear() { members.ForEach(m => m.Record.Clear()); }

        internal override void SetOwner(ParameterBase owner)
        {
            base.SetOwner(owner);
            members.ForEach(m => m.Record.SetOwner(owner));
        }
    }
}
