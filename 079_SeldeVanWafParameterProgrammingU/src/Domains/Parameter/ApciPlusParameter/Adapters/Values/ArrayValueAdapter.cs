/*
 * Presents an array record as a list of child values, one per record item, each built by the value
 * factory with the same writability and visibility flags. The adapter keeps no value of its own.
 * HasValue, IsChanged, ToString and copying all work through the children, and any child's
 * ValueChanged is passed on as the array's own event.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torronix.ApciPlus.Architecture.ValueRecord;

using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class ArrayValueAdapter : IArrayValue
    {
        private readonly IArrayRecord record;
        private readonly List<IValue> values;

        public ArrayValueAdapter(IArrayRecord record, IValueFactory valueFactory, bool isWritable, bool isVisible)
        {
            if (record == null) { throw new ArgumentNullException("record"); }
            if (valueFactory == null) { throw new ArgumentNullException("valueFactory"); }
            this.record = record;
            // Items keep the record's enumeration order, and CopyValueFrom relies on that order to
            // pair items by index.
            values = new List<IValue>(record.Select(item => valueFactory.Create(item, isWritable, isVisible, false)));

            foreach (var value in values)
            {
                // This subscription is the only way the adapter raises ValueChanged, so an edit to
                // any one item shows up as a change of the whole array.
                value.ValueChanged += ItemValueChanged;
            }
        }

        #region IArrayValue Members

        public IEnumerable<IValue> Value
        {
            get
            {
                // An array with zero items counts as having no value, so reading it throws
                // NoValueException instead of returning an empty sequence.
                if (!HasValue) { throw new NoValueException(); }
                return values.AsReadOnly();
            }
        }

        object IValue.Value
        {
            get { return Value; }
        }

        public bool HasValue
        {
            get { return values.Any(); }
        }

        public override string ToString()
        {
            // Joins each item's ToString inside parentheses; for example, items showing "1" and
            // "2" give "(1, 2)".
            return HasValue ? string.Format("({0})", string.Join(", ", values)) : base.ToString();
        }

        public bool IsChanged
        {
            get { return values.Any(value => value.IsChanged); }
        }

        public event EventHandler ValueChanged;

        private void ItemValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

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
            // A source that is not an IArrayValue makes the cast throw InvalidCastException.
            CopyValueFrom((IArrayValue)source);
        }

        public void CopyValueFrom(IArrayValue source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Reading Value on either side throws NoValueException if that array is empty, and
            // this happens before the length check.
            var destinationValues = Value.ToArray();
            var sourceValues = source.Value.ToArray();

            // For example, three destination items and two source items give "Source length (2)
            // cannot be different from destination length (3)."
            if (destinationValues.Length != sourceValues.Length)
            {
                throw new InvalidOperationException(
                    string.Format(
                        "Source length ({0}) cannot be different from destination length ({1}).",
                        sourceValues.Length,
                        destinationValues.Length));
            }

            for (var i = 0; i < destinationValues.Length; i++)
            {
                // Each item applies its own copy rules; if one throws, the items before it remain
                // copied.
                destinationValues[i].CopyValueFrom(sourceValues[i]);
            }
        }

        #endregion
    }
}
