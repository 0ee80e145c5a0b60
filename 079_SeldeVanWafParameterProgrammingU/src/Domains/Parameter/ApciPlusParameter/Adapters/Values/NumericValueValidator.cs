/*
 * Validates doubles against a scalar record and exposes the record's range. Every check goes
 * through the RecordExtensions helpers, which use the parameter context when it is available and
 * fall back to the record's metadata. IsValid and Validate report overall validity. IsInRange
 * counts a value as out of range only when the result names a limit or read-only state.
 */
using System;
using Torronix.ApciPlus.Architecture.Entities;

using Torronix.ApciPlus.Architecture.ValueRecord;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class NumericValueValidator : IValidatable<double>, IRangeLimited<double>
    {
        private readonly IScalarRecord record;
        private readonly ParameterContext context;

        public NumericValueValidator(IScalarRecord record, ParameterContext context)
        {
            if (record == null) { throw new ArgumentNullException("record"); }
            this.record = record;
            // The context may be null, and then validation and limits come from the record's
            // metadata only.
            this.context = context;
        }

        public NumericValueValidator(IScalarRecord record)
            : this(record, null)
        {
        }

        #region IValidatable<double> Members

        public bool IsValid(double value)
        {
            Tracer.TraceBusinessTask("Validating values - {0}", value);
            // The result detail is discarded here, and only the boolean is traced and returned.
            var validationResult = record.GetIsValid(value, context);
            Tracer.TraceBusinessTask("Values validated - {0}", validationResult ? "OK" : "NOK");
            return validationResult;
        }

        private bool HasContext
        {
            get { return context != null; }
        }

        public void Validate(double value)
        {
            Tracer.TraceBusinessTask("Validating values - {0}", value);
            ValidationResult result;
            var validationResult = record.GetIsValid(value, context, out result);
            Tracer.TraceBusinessTask("Values validated - {0}", validationResult ? "OK" : "NOK");
            // On failure, the exception carries the value and the name of the ValidationResult.
            if (!validationResult)
            {
                throw new ValueValidationFailedException(value, result.ToString());
            }
        }

        public bool IsValid(object value)
        {
            // Only a boxed double passes; an int or float box returns false even if its number
            // would be valid.
            return (value is double && IsValid((double)value));
        }

        #endregion

        #region IRangeLimited<double> Members

        public bool IsInRange(double value)
        {
            ValidationResult isValidResult;
            record.GetIsValid(value, context, out isValidResult);
            // Only these three results count as out of range, so a value that fails for some other
            // reason still reports true here.
            return isValidResult != ValidationResult.RestrictedLowerLimit && isValidResult != ValidationResult.RestrictedUpperLimit && isValidResult != ValidationResult.ReadOnly;
        }

        public bool IsInRange(object value)
        {
            return (value is double && IsInRange((double)value));
        }

        public bool IsInRange()
        {
            // Checks the record's current value; the untyped value is cast to double.
            return IsInRange((double)record.Value);
        }

        public double Maximum
        {
            // Takes the limit from the context when possible and from metadata otherwise, so
            // Maximum can change with the context.
            get { return record.GetMaxValue(context); }
        }

        public double Minimum
        {
            get { return record.GetMinValue(context); }
        }

        #endregion
    }
}
