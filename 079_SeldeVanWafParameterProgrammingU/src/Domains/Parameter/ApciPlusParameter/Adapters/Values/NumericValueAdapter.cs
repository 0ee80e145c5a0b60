/*
 * Presents a scalar value record as a double with a measurement unit, a number of decimals and a
 * permitted range. Validation is passed to the injected validator and range questions to the
 * injected range limiter. The value itself is always read from and written to the record. The
 * constructor takes a snapshot of the record's value as the original, and the Value setter checks
 * writability, validates, writes and then raises ValueChanged, in that order.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Architecture.ValueRecord;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class NumericValueAdapter : INumericValue
    {
        #region Fields

        private readonly IScalarRecord record;
        private readonly bool isWritable;

        /// <summary>
        /// Captured once from the record at construction and never changed. Null means the record
        /// had no value at that time, and in that case OriginalValue throws.
        /// </summary>
        private readonly double? originalValue;

        private readonly IValidatable<double> validator;
        private readonly IRangeLimited<double> rangeLimiter;
        private readonly IMeasurementUnit unit;

        #endregion Fields

        #region Init

        [DebuggerStepThrough]
        public NumericValueAdapter(IScalarRecord record, IValidatable<double> validator, IRangeLimited<double> rangeLimiter, bool isWritable, IMeasurementUnit unit)
        {
            if (record == null) throw new ArgumentNullException("record");
            // All four dependencies are required. These checks run before the record's changed
            // flag is reset, so a rejected call leaves the record untouched.
            if (unit == null) throw new ArgumentNullException("unit");
            if (validator == null) throw new ArgumentNullException("validator");
            if (rangeLimiter == null) throw new ArgumentNullException("rangeLimiter");

            // The reset pairs the record's changed flag with the snapshot. If the record holds 5.0
            // and Value is later set to 7.5, OriginalValue still returns 5.0, while Value returns
            // whatever the record then holds.
            if (record.HasValue)
            {
                record.ResetValueChanged();
                this.originalValue = (double)record.Value;
            }

            this.record = record;
            this.validator = validator;
            this.rangeLimiter = rangeLimiter;
            this.isWritable = isWritable;
            this.unit = unit;
        }

        #endregion Init

        #region Methods

        [DebuggerStepThrough]
        public bool IsValid(double value)
        {
            return this.validator.IsValid(value);
        }

        public void Validate(double value)
        {
            this.validator.Validate(value);
        }

        bool IValidatable.IsValid(object value)
        {
            return this.validator.IsValid(value);
        }

        [DebuggerStepThrough]
        public bool IsInRange(double value)
        {
            return this.rangeLimiter.IsInRange(value);
        }

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        [DebuggerStepThrough]
        public bool IsInRange()
        {
            // Only the current value is tested here, so it must exist. The limiter's parameterless
            // check is reached only when the record has a value.
            if (!this.HasValue) throw new NoValueException();
            return this.rangeLimiter.IsInRange();
        }

        [DebuggerStepThrough]
        bool IRangeLimited.IsInRange(object value)
        {
            return this.rangeLimiter.IsInRange(value);
        }

        private void OnValueChanged()
        {
            var handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Methods

        #region INumericValue members

        public bool HasValue
        {
            get { return this.record.HasValue; }
        }

        public bool IsChanged
        {
            get { return this.record.HasValue && this.record.IsValueChanged; }
        }

        public int NumberOfDecimals
        {
            // Read from the record on every access rather than stored here.
            get { return this.record.NumberOfDecimals; }
        }

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        /// <exception cref="ValueNotWritableException">
        /// The value is not writable and the value is written.
        /// </exception>
        public double Value
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.HasValue) throw new NoValueException();
                return (double)this.record.Value;
            }

            [DebuggerStepThrough]
            set
            {
                // The range limiter is not consulted on write; only the validator can reject the
                // value. An exception from the validator leaves the record and the event
                // untouched.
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

        public IMeasurementUnit Unit
        {
            [DebuggerStepThrough]
            get { return this.unit; }
        }

        [DebuggerStepThrough]
        public override string ToString()
        {
            if (!this.HasValue) return base.ToString();
            // Uses the current culture, so the decimal separator follows the user's settings.
            return this.Value.ToString(CultureInfo.CurrentCulture);
        }

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        public double OriginalValue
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

        /// <summary>
        /// Maximum and Minimum come straight from the range limiter given at construction.
        /// </summary>
        public double Maximum
        {
            [DebuggerStepThrough]
            get { return this.rangeLimiter.Maximum; }
        }

        public double Minimum
        {
            [DebuggerStepThrough]
            get { return this.rangeLimiter.Minimum; }
        }

        public event EventHandler ValueChanged;

        #endregion

        #region IValue members

        void IValue.CopyValueFrom(IValue source)
        {
            // A null source passes this cast and is rejected in the typed overload. Any other kind
            // of value throws InvalidCastException here.
            this.CopyValueFrom((INumericValue)source);
        }

        public void CopyValueFrom(INumericValue source)
        {
            if (source == null) throw new ArgumentNullException("source");
            // Copies through the setter, so the writability check, validation and ValueChanged
            // apply just as for a direct write.
            this.Value = source.Value;
        }

        #endregion
    }
}
