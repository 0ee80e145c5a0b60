/*
 * Adapts a byte-array record to a blob value that can be read, written and compared with its
 * starting content. The constructor records the starting bytes and clears the record's change
 * flag. After that, IsChanged reports whether the record has been edited since construction.
 * Writes go through the Value setter, which checks writability and raises ValueChanged.
 */
using System;
using System.Linq;

using Torronix.ApciPlus.Architecture.ValueRecord;

using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class BlobValueAdapter : IBlobValue
    {
        private readonly IBlobRecord record;
        private readonly bool isWritable;
        private readonly byte[] originalValue;

        public BlobValueAdapter(IBlobRecord record, bool isWritable)
        {
            if (record == null) { throw new ArgumentNullException("record"); }

            // A record without a value leaves originalValue null, so HasOriginalValue is false for
            // the adapter's whole life.
            if (record.HasValue)
            {
                // The flag is reset before the bytes are captured so that IsChanged starts as
                // false even if the record had been edited earlier.
                record.ResetValueChanged();
                originalValue = record.Bytes;
            }
            this.record = record;
            this.isWritable = isWritable;
        }

        #region IParameterValue<byte[]> Members

        public bool HasValue
        {
            get { return record.HasValue; }
        }

        public bool IsChanged
        {
            // A record with no value is never reported as changed, whatever its change flag says.
            get { return record.HasValue && record.IsValueChanged; }
        }

        public byte[] Value
        {
            get
            {
                if (!HasValue) { throw new NoValueException(); }
                return record.Bytes;
            }

            set
            {
                // The writability check comes before the record is touched, so a read-only adapter
                // leaves the record and its listeners unchanged.
                if (!isWritable) { throw new ValueNotWritableException(); }
                record.Bytes = value;
                OnValueChanged();
            }
        }

        object IValue.Value
        {
            get { return Value; }
        }

        public byte[] OriginalValue
        {
            get 
            {
                if (!HasOriginalValue) { throw new NoValueException(); }
                return originalValue;
            }
        }

        object IPrimitiveValue.OriginalValue
        {
            get { return OriginalValue; }
        }

        public bool HasOriginalValue
        {
            get { return originalValue != null; }
        }

        public override string ToString()
        {
            // Writes each byte as two uppercase hex digits with no separator; for example, bytes
            // 0x0A and 0xFF give "0AFF".
            return HasValue ? string.Concat(Value.Select(item => item.ToString("X2"))) : base.ToString();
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
            CopyValueFrom((IBlobValue)source);
        }

        public void CopyValueFrom(IBlobValue source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Goes through the setter so the writability check and ValueChanged apply. A source
            // without a value throws NoValueException.
            Value = source.Value;
        }

        #endregion
    }
}
