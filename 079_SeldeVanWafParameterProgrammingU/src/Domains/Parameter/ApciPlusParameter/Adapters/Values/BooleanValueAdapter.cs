/*
 * Adapts a boolean record to a value that can be read, written and compared with its starting
 * state. At construction the current value becomes the original value, and the record's change
 * flag is cleared. IsChanged then reflects edits made after that point. Writes pass through the
 * Value setter, which rejects read-only adapters and raises ValueChanged.
 */
using System;

using Torronix.ApciPlus.Architecture.ValueRecord;

using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class BooleanValueAdapter : IBooleanValue
    {
        private readonly IBoolRecord record;
        private readonly bool isWritable;
        private readonly bool? originalValue;

        public BooleanValueAdapter(IBoolRecord record, bool isWritable)
        {
            if (record == null) { throw new ArgumentNullException("record"); }
            // Only a record that already holds a value gets an original value; otherwise
            // HasOriginalValue stays false.
            if (record.HasValue)
            {
                // The change flag is cleared before the starting value is read so that the adapter
                // begins in the unchanged state.
                record.ResetValueChanged();
                originalValue = (bool)record.Value;
            }
            this.record = record;
            this.isWritable = isWritable;
        }

        #region IParameterValue<bool> Members

        public bool HasValue
        {
            get { return record.HasValue; }
        }

        public bool IsChanged
        {
            get { return record.HasValue && record.IsValueChanged; }
        }

        public bool Value
        {
            get
            {
                if (!HasValue) { throw new NoValueException(); }
                // The record stores an untyped value, so it is cast to bool here; HasValue guards
                // against reading an empty record.
                return (bool)record.Value;
            }

            set
            {
                // A read-only adapter throws before writing, so neither the record nor any
                // listener is touched.
                if (!isWritable) { throw new ValueNotWritableException(); }
                record.Value = value;
                OnValueChanged();
            }
        }

        object IValue.Value
        {
            get { return Value; }
        }

        public override string ToString()
        {
            // Gives "True" or "False" when a value exists, otherwise the default type name.
            return HasValue ? Value.ToString() : base.ToString();
        }

        public bool OriginalValue
        {
            get
            {
                if (!HasOriginalValue) { throw new NoValueException(); }
                // Set only at construction, so this stays fixed even after Value is written.
                return originalValue.Value;
            }
        }

        public bool HasOriginalValue
        {
            get { return originalValue.HasValue; }
        }

        object IPrimitiveValue.OriginalValue
        {
            get { return OriginalValue; }
        }

        public event EventHandler ValueChanged;

        private void OnValueChanged()
        {
            var localEvent = ValueChanged;
            if (localEvent != null)
            {
                localEvent(this, EventArgs.Empty);
            }
        }

        void IValue.CopyValueFrom(IValue source)
        {
            CopyValueFrom((IBooleanValue)source);
        }

        public void CopyValueFrom(IBooleanValue source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Uses the setter, so the same writability rule and ValueChanged notification apply to
            // copies. A source without a value throws NoValueException.
            Value = source.Value;
        }

        #endregion
    }
}
