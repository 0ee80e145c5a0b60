/*
 * Presents a numeric value stored in a source unit as a value in a target unit, converting through
 * an IValueConverter in both directions. Reads are lazy: the adapter remembers the last source
 * value, minimum and maximum it saw and reconverts only when the source has changed since. Writes
 * go the other way: the value is converted to the source unit, stored in the wrapped value, and
 * ValueChanged is raised. Validation and range checks convert the candidate to the source unit and
 * delegate to the wrapped value; HasValue, HasOriginalValue and IsChanged are read straight from
 * it.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.UnitConversion
{
    #region

    using ParameterData =
        Torronix.ApciPlus.Utility.ParameterData<
            Torronix.ApciPlus.Utility.BusinessServices.IMessageBroadcaster, int>;

    #endregion

    internal class ConvertedNumericValueAdapter : IConvertedNumericValue
    {
        #region Fields

        private readonly IValueConverter valueConverter;

        private readonly INumericValue sourceValue;

        private double convertedMaximum;

        private double convertedMinimum;

        /// <summary>
        /// Fixed at construction; OriginalValue returns it and never reconverts.
        /// </summary>
        private readonly double originalConvertedValue;

        private readonly IMeasurementUnit targetUnit;

        private double convertedValue;

        /// <summary>
        /// Null when the source had no value. Comparing null with a real source value yields
        /// unequal, so the next read converts.
        /// </summary>
        private double? unconvertedValue;

        private double unconvertedMinimum;

        private double unconvertedMaximum;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The converted value, minimum and maximum are supplied by the caller, already in the
        /// target unit. The source's current value and limits are snapshotted so the getters can
        /// detect later changes.
        /// </summary>
        public ConvertedNumericValueAdapter(
            INumericValue sourceValue, 
            IValueConverter valueConverter, 
            double convertedValue,
            double convertedMinimum,
            double convertedMaximum,
            IMeasurementUnit targetUnit) 
        {
            if (sourceValue == null)
            {
                throw new ArgumentNullException("sourceValue");
            }

            if (valueConverter == null)
            {
                throw new ArgumentNullException("valueConverter");
            }

            if (targetUnit == null)
            {
                throw new ArgumentNullException("targetUnit");
            }
            
            this.sourceValue = sourceValue;
            this.valueConverter = valueConverter;
            this.convertedValue = convertedValue;
            this.convertedMinimum = convertedMinimum;
            this.convertedMaximum = convertedMaximum;
            this.targetUnit = targetUnit;
            this.originalConvertedValue = convertedValue;
            this.unconvertedValue = sourceValue.HasValue ? sourceValue.Value : (double?)null;
            this.unconvertedMinimum = sourceValue.Minimum;
            this.unconvertedMaximum = sourceValue.Maximum;
        }

        #endregion

        #region Public Events

        public event EventHandler ValueChanged;

        #endregion

        #region Public Properties

        public double Value
        {
            get
            {
                // NoValueException is thrown when the wrapped value has no value.
                if (!this.HasValue)
                {
                    throw new NoValueException();
                }

                var currentSourceValue = this.sourceValue.Value;
                // Example: snapshot 10 and source now 12 gives one ToTargetUnit(12) call and a
                // snapshot of 12. Later reads return the stored result until the source changes
                // again.
                if (this.unconvertedValue != currentSourceValue)
                {
                    this.unconvertedValue = currentSourceValue;
                    this.convertedValue = this.valueConverter.ToTargetUnit(currentSourceValue);
                }

                return this.convertedValue;
            }

            set
            {
                // The incoming value is in the target unit and is converted before it is stored in
                // the source.
                var calculatedValue = this.valueConverter.ToSourceUnit(value);
                this.sourceValue.Value = calculatedValue;
                // The source is read back after the write, so the snapshot matches what the source
                // holds and the next read returns the value just set without converting.
                this.unconvertedValue = this.sourceValue.HasValue ? this.sourceValue.Value : (double?)null;
                this.convertedValue = value;
                // Raised after both cached fields are updated, so handlers reading Value see the
                // new value.
                this.OnValueChanged();
            }
        }

        object IValue.Value 
        {
            get { return this.Value; }
        }

        public double OriginalValue
        {
            get
            {
                // Availability follows the wrapped value's HasOriginalValue, not this adapter's
                // state.
                if (!this.HasOriginalValue)
                {
                    throw new NoValueException();
                }

                return this.originalConvertedValue;
            }
        }

        public IMeasurementUnit Unit
        {
            get
            {
                return this.targetUnit;
            }
        }

        public int NumberOfDecimals
        {
            get
            {
                // Reports the converter's current count, which a system conversion on the same
                // converter can change.
                return this.valueConverter.NumberOfDecimals;
            }
        }

        object IPrimitiveValue.OriginalValue
        {
            get { return this.OriginalValue; }
        }

        public bool HasOriginalValue
        {
            get
            {
                return this.sourceValue.HasOriginalValue;
            }
        }

        public bool HasValue
        {
            get
            {
                return this.sourceValue.HasValue;
            }
        }

        public bool IsChanged
        {
            get
            {
                return this.sourceValue.IsChanged;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Determines whether [is valid] [the specified value].
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// <c>true</c> if [is valid] [the specified value]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid(double value)
        {
            // The candidate is converted to the source unit first; this may cost a service request
            // when the converter has no cached entry.
            var sourceUnitValue = this.valueConverter.ToSourceUnit(value);
            return this.sourceValue.IsValid(sourceUnitValue);
        }

        /// <summary>
        /// Validates the specified value.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        public void Validate(double value)
        {
            var sourceUnitValue = this.valueConverter.ToSourceUnit(value);
            this.sourceValue.Validate(sourceUnitValue);
        }

        /// <summary>
        /// Determines whether [is valid] [the specified value].
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// <c>true</c> if [is valid] [the specified value]; otherwise, <c>false</c>.
        /// </returns>
        bool IValidatable.IsValid(object value)
        {
            // A non-double argument gives false rather than an exception.
            return value is double && this.IsValid((double) value);
        }

        public INumericValue NativeValue
        {
            get { return this.sourceValue; }
        }

        public bool IsInRange(double value)
        {
            var sourceUnitValue = this.valueConverter.ToSourceUnit(value);
            return this.sourceValue.IsInRange(sourceUnitValue);
        }

        public bool IsInRange()
        {
            // Checks the source's own value against its own limits, so no conversion is needed.
            return ((IRangeLimited)this.sourceValue).IsInRange();
        }

        public bool IsInRange(object value)
        {
            return value is double && this.IsInRange((double)value);
        }

        public double Maximum {
            get
            {
                // Same lazy scheme as Value: a changed source maximum, for example 100 to 120,
                // triggers one ToTargetUnit(120) call, and the result is reused afterwards.
                if (this.unconvertedMaximum != this.sourceValue.Maximum)
                {
                    this.unconvertedMaximum = this.sourceValue.Maximum;
                    this.convertedMaximum = this.valueConverter.ToTargetUnit(this.unconvertedMaximum);
                }

                return this.convertedMaximum;
            }
        }
        
        public double Minimum {
            get
            {
                if (this.unconvertedMinimum != this.sourceValue.Minimum)
                {
                    this.unconvertedMinimum = this.sourceValue.Minimum;
                    this.convertedMinimum = this.valueConverter.ToTargetUnit(this.unconvertedMinimum);
                }

                return this.convertedMinimum;
            }
        }

        #endregion

        #region Methods

        private void OnValueChanged()
        {
            var valueChangedEventHandler = this.ValueChanged;
            if (valueChangedEventHandler != null)
            {
                valueChangedEventHandler(this, EventArgs.Empty);
            }
        }

        void IValue.CopyValueFrom(IValue source)
        {
            // The cast throws InvalidCastException when the source is not an INumericValue.
            this.CopyValueFrom((INumericValue)source);
        }

        public void CopyValueFrom(INumericValue source) {
            if (source == null) {
                throw new ArgumentNullException("source");
            }
            // Assigns through the Value setter, so the copied number is converted to the source
            // unit and ValueChanged fires.
            this.Value = source.Value;
        }

        #endregion
    }
}
