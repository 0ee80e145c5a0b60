/*
 * Exposes a numeric domain value as a double whose displayed value and limits are rounded to the
 * source's number of decimals. The Minimum and Maximum getters read either static limits captured
 * at construction or the live source limits. They store the exact limits in actualMinimum and
 * actualMaximum and return them rounded inward. Setting Value writes back to the source through
 * GetCorrectValueForSource. That method turns a rounded limit back into the exact one, relying on
 * the exact limits stored by those getters. Refresh, RefreshLimits and the SetValue methods reread
 * or revalidate after changes made elsewhere.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    internal class ScalarParameterValue : NonComplexValidatableParameterValue<INumericValue, double>, IScalarParameterValue
    {
        /// <summary>
        /// Rounded value shown to the user; realValue keeps the unrounded value last read from or
        /// written to the source.
        /// </summary>
        private double value;
        private double realValue;

        /// <summary>
        /// Set only when static limits are requested. While set, they take precedence over the
        /// source's current limits.
        /// </summary>
        private double? staticMaximum;
        private double actualMaximum;

        private double? staticMinimum;
        private double actualMinimum;

        public override double Value
        {
            get { return this.value; }
            set
            {
                // Compares against the rounded local value. On success the error is cleared; if
                // the source rejects the write, Error becomes "Error" while the local value keeps
                // the new number.
                if (!this.value.Equals(value))
                {
                    if (Source.HasValue)
                    {
                        try
                        {
                            isInRange = null;
                            this.value = value;
                            realValue = value;
                            Source.Value = GetCorrectValueForSource(value);

                            Error = string.Empty;
                        }
                        catch (Exception)
                        {
                            Error = "Error";
                        }

                        RaisePropertyChanged(() => Value);
                    }
                }
            }
        }

        public int NumberOfDecimals
        {
            get { return Source.NumberOfDecimals; }
        }

        public double Maximum
        {
            get
            {
                // Both exact limits are refreshed on every read, because GetCorrectValueForSource
                // depends on them being current.
                actualMinimum = staticMinimum.HasValue ? staticMinimum.Value : Source.Minimum;
                actualMaximum = staticMaximum.HasValue ? staticMaximum.Value : Source.Maximum;
                // Rounds toward the inside of the range. For example, a maximum of 9.876 with 2
                // decimals becomes 9.87, and a minimum of 0.123 becomes 0.13.
                return RoundXBoundByY(actualMaximum, actualMinimum);
            }
        }

        public double Minimum
        {
            get
            {
                actualMinimum = staticMinimum.HasValue ? staticMinimum.Value : Source.Minimum;
                actualMaximum = staticMaximum.HasValue ? staticMaximum.Value : Source.Maximum;
                return RoundXBoundByY(actualMinimum, actualMaximum);
            }
        }

        public IUnit Unit { get; private set; }

        public ScalarParameterValue(INumericValue source, bool useStaticLimits = false) : base(source)
        {
            if (Source.HasValue)
            {
                Tracer.TraceVerbose("Creating ScalarParameterValue: Min {0} Value {1} Max {2} Decimals {3} typeof {4} ",
                                 Source.Minimum, Source.Value, Source.Maximum, Source.NumberOfDecimals, Source.GetType());
            }

            // Runs before the static limits are captured, so rounding here uses the source's own
            // limits.
            SetValueFromSource(source);

            // A source unit that is not valid is shown with an empty caption.
            Unit = new Unit(source.Unit.IsValidUnit ? source.Unit.Caption : string.Empty);

            if (useStaticLimits)
            {
                staticMaximum = Source.Maximum;
                staticMinimum = Source.Minimum;
            }
        }

        public void RefreshLimits()
        {
            isInRange = null;
            RaisePropertyChanged(() => Maximum);
            RaisePropertyChanged(() => Minimum);

            var oldError = Error;

            // Re-evaluates the range against the possibly changed limits. Value is re-announced
            // only when the error text changes, so bindings on Value read the new error.
            Error = IsInRange() ? string.Empty : "Error";

            if (oldError != Error)
            {
                RaisePropertyChanged(() => Value);
            }
        }

        public void Refresh()
        {
            if (Source.IsChanged)
            {
                isInRange = null;
                SetValueFromSource(Source);

                RaisePropertyChanged(() => Value);
            }
        }

        public object Clone()
        {
            // Shallow copy: the clone shares the same domain source.
            return MemberwiseClone();
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            Tracer.TraceVerboseEntered();
            var result = value as IDoubleTemplateParameterValue;
            if (result == null)
            {
                throw new ArgumentException("Value cannot be assigned to a IDoubleTemplateParameterValue.");
            }
            isInRange = null;
            // Writes straight to the source, bypassing Value. The displayed value catches up on
            // the next Refresh, when the source reports the change.
            Source.Value = result.Value;
            Tracer.TraceVerboseLeaving();
        }

        public void SetValue(IParameterValue value)
        {
            Tracer.TraceVerboseEntered();
            var result = value as IScalarParameterValue;
            if (result == null)
            {
                throw new ArgumentException("Original value cannot be assigned to a IScalarParameterValue.");
            }
            isInRange = null;
            Value = result.Value;
            Tracer.TraceVerboseLeaving();
        }

        public override string ToString()
        {
            // With 2 decimals the format is "F2", so 3.5 prints as "3.50".
            var numberOfDecimals = 'F' + NumberOfDecimals.ToString();
            return Value.ToString(numberOfDecimals);
        }

        private void SetValueFromSource(INumericValue source)
        {
            // A source without a value is shown as 0, unrounded, and counts as in range.
            var sourceValue = source.HasValue ? source.Value : 0;
            realValue = (double)sourceValue;
            value = source.HasValue ? RoundValue(realValue, Minimum, Maximum) : realValue;
            isInRange = !source.HasValue || ((IRangeLimited<double>)source).IsInRange(realValue);
        }

        private double RoundValue(double value, double boundaryA, double boundaryB)
        {
            // The boundaries may come in either order; the smaller one serves as minimum.
            double minvalue = (boundaryA < boundaryB ? boundaryA : boundaryB);
            double maxvalue = (boundaryB >= boundaryA ? boundaryB : boundaryA);
            // Rounds half away from zero first. If rounding leaves the range, it rounds toward the
            // inside instead. For example, 4.996 with a maximum of 4.99 first rounds to 5.00, then
            // rounds down to 4.99.
            double result = Math.Round(value, NumberOfDecimals, MidpointRounding.AwayFromZero);
            if (result < minvalue)
            {
                result = RoundUp(value, NumberOfDecimals);
            }

            if (result > maxvalue)
            {
                result = RoundDown(value, NumberOfDecimals);
            }

            return result;
        }

        private double GetCorrectValueForSource(double value)
        {
            // A value equal to a rounded limit is written as the exact limit. With a minimum of
            // 0.123 and 2 decimals, choosing 0.13 stores 0.123. Reading Minimum and Maximum here
            // also refreshes the exact limits used below.
            if (value == Minimum)
            {
                return actualMinimum;
            }

            if (value == Maximum)
            {
                return actualMaximum;
            }

            return value;
        }

        private double RoundXBoundByY(double x, double y)
        {
            // Rounds x down if it is at or above y, otherwise up, so a limit always moves toward
            // the other limit.
            return x >= y ? RoundDown(x, NumberOfDecimals) : RoundUp(x, NumberOfDecimals);
        }

        private double RoundDown(double value, int decimals)
        {
            double divideBy = Math.Pow(10, decimals);
            // Truncates to the given decimals toward negative infinity, e.g. 9.876 with 2 decimals
            // gives floor(987.6) / 100 = 9.87.
            return Math.Floor(value * divideBy) / divideBy;
        }

        private double RoundUp(double value, int decimals)
        {
            double divideBy = Math.Pow(10, decimals);
            return Math.Ceiling(value * divideBy) / divideBy;
        }
    }
}
