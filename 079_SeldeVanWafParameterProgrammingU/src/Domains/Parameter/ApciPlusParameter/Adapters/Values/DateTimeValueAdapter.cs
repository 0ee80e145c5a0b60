/*
 * Wraps a date-time value record so the parameter UI can read, validate and write it through the
 * IDateTimeValue contract. The constructor takes a snapshot of the record's current value as the
 * original. The Value setter runs, in order, the writability check, the validator, the record
 * write and the ValueChanged event. Reads go straight to the record, so HasValue and IsChanged
 * follow the record's state; only OriginalValue is fixed at construction.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Torronix.ApciPlus.Architecture.ValueRecord;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class DateTimeValueAdapter : IDateTimeValue
    {
        #region Instance Fields

        private readonly IDateTimeRecord record;
        private readonly bool isWritable;
        private readonly IValidatable<DateTime> validator;

        /// <summary>
        /// Snapshot taken once in the constructor and never updated. It stays null when the record
        /// had no value at that time, and HasOriginalValue tests exactly that.
        /// </summary>
        private readonly DateTime? originalValue;

        #endregion Instance Fields

        #region Init

        [DebuggerStepThrough]
        public DateTimeValueAdapter(IDateTimeRecord record, IValidatable<DateTime> validator, bool isWritable)
        {
            if (record == null) throw new ArgumentNullException("record");
            if (validator == null) throw new ArgumentNullException("validator");

            // The record's changed flag is reset together with taking the snapshot, so IsChanged,
            // which reads that flag, starts out from the original value. A record without a value
            // leaves both untouched.
            if (record.HasValue)
            {
                record.ResetValueChanged();
                this.originalValue = (DateTime)record.Value;
            }

            this.record = record;
            this.validator = validator;
            this.isWritable = isWritable;
        }

        #endregion Init

        #region Methods

        [DebuggerStepThrough]
        public bool IsValid(DateTime value)
        {
            return this.validator.IsValid(value);
        }

        public bool IsValid(object value)
        {
            return this.validator.IsValid(value);
        }

        public void Validate(DateTime value)
        {
            this.validator.Validate(value);
        }

        private void OnValueChanged()
        {
            // Copying the delegate to a local keeps a subscriber that detaches between the null
            // check and the call from causing a NullReferenceException.
            var handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Methods

        #region IDateTimeValue Members

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        /// <exception cref="ValueNotWritableException">
        /// The value is not writable and the value is written.
        /// </exception>
        public DateTime Value
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.HasValue) throw new NoValueException();
                return (DateTime)this.record.Value;
            }

            [DebuggerStepThrough]
            set 
            {
                // Both checks run before the record is written. A read-only adapter, or a value
                // that the validator rejects by throwing, leaves the record unchanged and raises
                // no event.
                if (!this.isWritable) throw new ValueNotWritableException();

                this.Validate(value);
                this.record.Value = value;
                this.OnValueChanged();
            }
        }

        object IValue.Value
        {
            [DebuggerStepThrough]
            get { return this.Value; }
        }

        public bool HasValue
        {
            [DebuggerStepThrough]
            get { return this.record.HasValue; }
        }

        public bool IsChanged
        {
            [DebuggerStepThrough]
            get { return this.record.HasValue && this.record.IsValueChanged; }
        }

        [DebuggerStepThrough]
        public override string ToString()
        {
            if (!this.HasValue) return base.ToString();
            // Formats with the invariant culture, so the text does not depend on the user's
            // regional settings.
            return this.Value.ToString(CultureInfo.InvariantCulture);
        }

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        public DateTime OriginalValue
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.HasOriginalValue) throw new NoValueException();
                return this.originalValue.Value;
            }
        }

        object IPrimitiveValue.OriginalValue
        {
            [DebuggerStepThrough]
            get { return this.OriginalValue; }
        }

        public bool HasOriginalValue
        {
            [DebuggerStepThrough]
            get { return this.originalValue != null; }
        }

        public event EventHandler ValueChanged;

        void IValue.CopyValueFrom(IValue source)
        {
            // A null source passes this cast and reaches the ArgumentNullException below. A source
            // of another value type throws InvalidCastException here.
            this.CopyValueFrom((IDateTimeValue)source);
        }

        public void CopyValueFrom(IDateTimeValue source)
        {
            if (source == null) throw new ArgumentNullException("source");
            this.Value = source.Value;
        }

        #endregion
    }
}
