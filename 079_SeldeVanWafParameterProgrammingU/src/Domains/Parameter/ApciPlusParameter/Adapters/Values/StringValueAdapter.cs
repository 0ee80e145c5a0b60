/*
 * Wraps a string value record for the parameter UI, adding validation through an injected
 * validator and range queries through an injected range limiter. The record's value at
 * construction is kept as the original, and all later reads and writes go to the record itself. A
 * write is refused for a read-only adapter; otherwise it is validated, stored and announced
 * through ValueChanged.
 */
using System;
using System.Diagnostics;
using Torronix.ApciPlus.Architecture.ValueRecord;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal class StringValueAdapter : IStringValue
    {
        #region Instance Fields

        private readonly IStringRecord record;
        private readonly IValidatable<string> validator;
        private readonly IRangeLimited<string> rangeLimiter;
        private readonly bool isWritable;

        /// <summary>
        /// Snapshot of the record's text at construction. It stays null when there was no value. A
        /// record that has a value but holds null also leaves it null, so HasOriginalValue reports
        /// false in that case too.
        /// </summary>
        private readonly string originalValue;

        #endregion Instance Fields

        #region Init

        [DebuggerStepThrough]
        public StringValueAdapter(IStringRecord record, IValidatable<string> validator, IRangeLimited<string> rangeLimiter, bool isWritable)
        {
            if (record == null) throw new ArgumentNullException("record");
            if (validator == null) throw new ArgumentNullException("validator");
            if (rangeLimiter == null) throw new ArgumentNullException("rangeLimiter");

            // The changed flag is reset together with taking the snapshot, so IsChanged starts out
            // from the original text.
            if (record.HasValue)
            {
                record.ResetValueChanged();
                this.originalValue = (string)record.Value;
            }

            this.record = record;
            this.validator = validator;
            this.rangeLimiter = rangeLimiter;
            this.isWritable = isWritable;
        }

        #endregion Init

        #region Methods

        [DebuggerStepThrough]
        public bool IsValid(string value)
        {
            return this.validator.IsValid(value);
        }

        bool IRangeLimited.IsInRange(object value)
        {
            return this.rangeLimiter.IsInRange(value);
        }

        [DebuggerStepThrough]
        bool IValidatable.IsValid(object value)
        {
            return this.validator.IsValid(value);
        }

        public void Validate(string value)
        {
            this.validator.Validate(value);
        }

        [DebuggerStepThrough]
        public bool IsInRange(string value)
        {
            return this.rangeLimiter.IsInRange(value);
        }

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        [DebuggerStepThrough]
        public bool IsInRange()
        {
            // Fails with NoValueException when the record is empty, before the range limiter's
            // parameterless check is called.
            if (!this.HasValue) throw new NoValueException();
            return this.rangeLimiter.IsInRange();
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

        #region IStringValue Members

        public bool HasValue
        {
            get { return this.record.HasValue; }
        }

        public bool IsChanged
        {
            get { return this.record.HasValue && this.record.IsValueChanged; }
        }
        
        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        /// <exception cref="ValueNotWritableException">
        /// The value is not writable and the value is written.
        /// </exception>
        public string Value
        {
            // HasValue is checked first, so an empty record throws NoValueException rather than
            // returning null from the cast.
            [DebuggerStepThrough]
            get
            {
                if (!this.HasValue) throw new NoValueException();
                return (string)this.record.Value;
            }

            [DebuggerStepThrough]
            set
            {
                // Writability is checked before validation, so a read-only adapter throws
                // ValueNotWritableException even for text the validator would reject. The range
                // limiter is not asked on write.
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

        [DebuggerStepThrough]
        public override string ToString()
        {
            if (!this.HasValue) return base.ToString();
            // Returns the stored text itself, so no culture applies.
            return this.Value;
        }

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        public string OriginalValue
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.HasOriginalValue) throw new NoValueException();
                return this.originalValue;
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
        /// These bounds are doubles even though the value is text; they come unchanged from the
        /// range limiter.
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

        void IValue.CopyValueFrom(IValue source)
        {
            // A null source reaches the ArgumentNullException below. A source of another value
            // type fails this cast with InvalidCastException.
            this.CopyValueFrom((IStringValue)source);
        }

        public void CopyValueFrom(IStringValue source)
        {
            if (source == null) throw new ArgumentNullException("source");
            // Reading source.Value throws NoValueException when the source is empty. Otherwise the
            // text goes through the setter's checks and raises ValueChanged.
            this.Value = source.Value;
        }

        #endregion
    }
}
