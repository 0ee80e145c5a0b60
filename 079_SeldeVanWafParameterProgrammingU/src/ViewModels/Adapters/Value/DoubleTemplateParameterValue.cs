/*
 * Wraps a double template value for editing, with a range taken from an optional scalar parameter
 * value. When that parameter value is present, it supplies the unit, decimals, minimum and
 * maximum. Without it, the unit comes from the template's caption, decimals are 0 and any value
 * passes. Writes go through the Value setter, which checks the range before passing the number to
 * the template source. SetValue copies from another double adapter through that same path.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    /// <summary>
    /// Adapter class that makes IDoubleTemplateValue compatible with the ViewModel.
    /// </summary>
    internal class DoubleTemplateParameterValue : ParameterValue, IDoubleTemplateParameterValue
    {
        private readonly Domains.Template.Value.IDoubleTemplateValue source;
        private readonly IScalarParameterValue baseParameterValue;
        private double value;
        private bool isValid;

        /// <summary>
        /// Initializes a new instance of the <see cref="DoubleTemplateParameterValue"/> class.
        /// </summary>
        /// <param name="source">The IDoubleTemplateValue.</param>
        /// <param name="parameterValue">The IScalarParameterValue.</param>
        public DoubleTemplateParameterValue(Domains.Template.Value.IDoubleTemplateValue source, IScalarParameterValue parameterValue)
        {
            // The template source is the value that edits write back to.
            this.source = source;
            baseParameterValue = parameterValue;
            // A missing scalar parameter value is allowed; every range and decimals getter checks
            // for it and falls back.
            if (baseParameterValue == null)
            {
                Unit = new Unit(source.UnitCaption);
            }
            else
            {
                Unit = baseParameterValue.Unit;
            }

            // Starts from the template's stored number. The field is set directly so that no
            // change notification fires during construction.
            double newvalue = source.Value;

            value = newvalue;
            // Uses the backing field rather than the IsValid setter, so construction never raises
            // PropertyChanged or asks commands to requery.
            isValid = Validate(value);
        }

        /// <inheritdocs/>
        public double Value
        {
            get
            {
                return value;
            }

            set
            {
                // The field is assigned before the check. A rejected value therefore stays in
                // Value with IsValid false, and the exception leaves the template source
                // unchanged. For example, with minimum 0 and maximum 100, setting 150 stores 150,
                // sets IsValid to false and throws.
                this.value = value;
                IsValid = Validate(this.value);
                if (!IsValid)
                {
                    throw new ArgumentException("Value is not in the valid range.");
                }

                // Update Parameter Value!
                if (!source.Value.Equals(value))
                {
                    // Writes to the source only when the number differs, so re-entering the same
                    // value does not touch the template.
                    source.Value = value;
                }

                // Raised even when the number is unchanged.
                RaisePropertyChanged(() => Value);
            }
        }

        /// <inheritdocs/>
        public bool IsValid
        {
            get
            {
                return isValid;
            }

            set
            {
                if (isValid != value)
                {
                    // Notifies only on an actual change. It then asks WPF to re-evaluate command
                    // CanExecute, so commands that depend on validity update.
                    isValid = value;
                    RaisePropertyChanged(() => IsValid);
                    CommandManager.InvalidateRequerySuggested();
                }
            }
        }

        /// <summary>
        /// Gets the number of decimals.
        /// </summary>
        public int NumberOfDecimals
        {
            get
            {
                if (baseParameterValue == null)
                {
                    // Without a scalar parameter value, the value is shown with no decimals.
                    return 0;
                }

                return baseParameterValue.NumberOfDecimals;
            }
        }

        /// <summary>
        /// Gets the maximum possible value.
        /// </summary>
        public double? Maximum
        {
            get
            {
                if (baseParameterValue == null)
                {
                    // A null bound disables range checking in Validate.
                    return null;
                }

                return baseParameterValue.Maximum;
            }
        }

        /// <summary>
        /// Gets the minimum possible value.
        /// </summary>
        public double? Minimum
        {
            get
            {
                if (baseParameterValue == null)
                {
                    return null;
                }

                return baseParameterValue.Minimum;
            }
        }

        /// <summary>
        /// Gets the unit.
        /// </summary>
        public IUnit Unit { get; private set; }

        private bool Validate(double value)
        {
            // If either bound is missing, every value passes. With only a minimum of 5, the value
            // 2 is still accepted.
            if (!Minimum.HasValue || !Maximum.HasValue)
            {
                return true;
            }

            // Both bounds are inclusive. With minimum 0 and maximum 100, both 0 and 100 are valid.
            return value >= Minimum && value <= Maximum;
        }

        /// <inheritdocs/>
        public void Refresh()
        {
        }

        /// <inheritdocs/>
        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
        }

        /// <inheritdocs/>
        public void SetValue(IParameterValue value)
        {
            Tracer.TraceVerboseEntered();

            // Only another double template adapter is accepted; any other parameter value type
            // throws.
            var typedValue = value as IDoubleTemplateParameterValue;
            if (typedValue == null)
            {
                throw new ArgumentException("Original value cannot be assigned to a IDoubleTemplateParameterValue.");
            }

            // Goes through the Value setter, so the range check, write-back and notifications all
            // apply.
            Value = typedValue.Value;

            Tracer.TraceVerboseLeaving();
        }

        /// <inheritdocs/>
        public object Clone()
        {
            // The shallow copy shares the same template source and scalar parameter value with the
            // original.
            return MemberwiseClone();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Formats with the current culture's number format.
            return Value.ToString();
        }
    }
}
