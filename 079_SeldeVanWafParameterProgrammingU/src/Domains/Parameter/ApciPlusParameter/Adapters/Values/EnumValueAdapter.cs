/*
 * Adapts an enumerated value record into an integer value with a fixed list of captioned choices.
 * The constructor takes a snapshot of the record's current value as the original. It also turns
 * the record's identifier-to-caption map into EnumItem objects once, and Items hands out a
 * read-only view of that list. Writes pass the writability check and the injected validator before
 * they reach the record, and then raise ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Architecture.ValueRecord;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class EnumValueAdapter : IEnumValue
    {
        #region Fields

        private readonly IEnumRecord record;
        private readonly bool isWritable;
        private readonly IValidatable<int> validator;
        private readonly List<IEnumItem> items;
        /// <summary>
        /// Null when the record had no value at construction. The field is readonly, so later
        /// writes never move it.
        /// </summary>
        private readonly int? originalValue;

        #endregion Fields

        #region Init

        [DebuggerStepThrough]
        public EnumValueAdapter(IEnumRecord record, IValidatable<int> validator, bool isWritable)
        {
            if (record == null) throw new ArgumentNullException("record");
            if (validator == null) throw new ArgumentNullException("validator");

            // Resetting the record's changed flag before taking the snapshot lines the flag up
            // with the original value, so IsChanged starts out false relative to it.
            if (record.HasValue)
            {
                record.ResetValueChanged();
                this.originalValue = (int)record.Value;
            }

            this.record = record;
            this.validator = validator;
            this.isWritable = isWritable;
            // Each map key is cast to int and becomes the item's Value, and the entry's Caption
            // becomes its text. The list is copied once here, so later changes to the record's map
            // are not reflected in Items.
            this.items = new List<IEnumItem>(record.EnumIdentifierAndCaptions.Select(item => new EnumItem(item.Value.Caption, (int)item.Key)));
        }

        #endregion Init

        #region IEnumValue methods

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        /// <exception cref="ValueNotWritableException">
        /// The value is not writable and the value is written.
        /// </exception>
        public int Value
        {
            [DebuggerStepThrough]
            get
            {
                if (!this.HasValue) throw new NoValueException();
                return (int)this.record.Value;
            }

            [DebuggerStepThrough]
            set
            {
                // The setter does not consult Items, so any integer the validator accepts is
                // written. A validator that throws stops the write before the record or the event
                // is touched.
                if (!this.isWritable) throw new ValueNotWritableException();

                this.Validate(value);
                this.record.Value = value;
                this.OnValueChanged();
            }
        }

        public IEnumerable<IEnumItem> Items
        {
            // AsReadOnly wraps the list, so callers cannot add or remove choices.
            get { return this.items.AsReadOnly(); }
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
            // Unlike the date-time adapter, this formats with the current culture.
            return this.Value.ToString(CultureInfo.CurrentCulture);
        }

        /// <exception cref="NoValueException">
        /// There is no value and the value is read.
        /// </exception>
        public int OriginalValue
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

        private void OnValueChanged()
        {
            var handler = this.ValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion IEnumValue methods

        #region IValidatable methods

        [DebuggerStepThrough]
        public bool IsValid(int value)
        {
            return this.validator.IsValid(value);
        }

        [DebuggerStepThrough]
        public bool IsValid(object value)
        {
            return this.validator.IsValid(value);
        }

        public void Validate(int value)
        {
            this.validator.Validate(value);
        }

        #endregion IValidatable methods

        #region IValue methods

        void IValue.CopyValueFrom(IValue source)
        {
            // A null source reaches the ArgumentNullException in the typed overload. A source that
            // is not an IEnumValue throws InvalidCastException here.
            this.CopyValueFrom((IEnumValue)source);
        }

        public void CopyValueFrom(IEnumValue source)
        {
            if (source == null) throw new ArgumentNullException("source");
            // Going through the Value setter applies the writability check and validation, and
            // raises ValueChanged. A source without a value throws NoValueException when it is
            // read.
            this.Value = source.Value;
        }

        #endregion IValue methods
    }
}
