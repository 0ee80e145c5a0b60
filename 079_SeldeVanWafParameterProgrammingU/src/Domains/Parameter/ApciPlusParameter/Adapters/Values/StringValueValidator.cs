/*
 * Validates strings against a string record and exposes its size limit as a range from zero to the
 * record's maximum byte count. Validation goes through the RecordExtensions helpers, which use the
 * context when one is given and fall back to metadata otherwise. The class is not sealed, and
 * subclasses can replace how the value being checked is traced.
 */
using System;

using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Architecture.ValueRecord;

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal class StringValueValidator : IValidatable<string>, IRangeLimited<string>
    {
        private readonly IStringRecord record;
        private readonly ParameterContext context;

        public StringValueValidator(IStringRecord record) : this(record, null)
        {
        }

        public StringValueValidator(IStringRecord record, ParameterContext context)
        {
            if (record == null) { throw new ArgumentNullException("record"); }
            this.record = record;
            // A null context means every check uses the record's metadata only.
            this.context = context;
        }

        #region IValidatable<string> Members

        public void Validate(string value)
        {
            // Traced through the overridable hook, so a subclass decides what is logged for the
            // value.
            LogValueBeingValidated(value);
            ValidationResult result;
            var isValidResult = record.GetIsValid(value, context, out result);
            Tracer.TraceBusinessTask("Values validated - {0}", isValidResult ? "OK" : "NOK");
            if (!isValidResult)
            {
                // On failure, the exception carries the string and the name of the
                // ValidationResult.
                throw new ValueValidationFailedException(value, result.ToString());
            }
        }

        public bool IsValid(string value)
        {
            LogValueBeingValidated(value);
            var isValidResult = record.GetIsValid(value, context);
            Tracer.TraceBusinessTask("Values validated - {0}", isValidResult ? "OK" : "NOK");
            return isValidResult;
        }

        public bool IsValid(object value)
        {
            var includesValue = value as string;
            // Null and non-string objects return false without being traced.
            return includesValue != null && IsValid(includesValue);
        }

        #endregion

        #region IRangeLimited<string> Members

        public bool IsInRange()
        {
            // Checks the record's current value, cast from the untyped stored value to string.
            return IsInRange((string)record.Value);
        }

        public bool IsInRange(object value)
        {
            var includesValue = value as string;
            // Null returns false here, so a missing string never counts as in range through this
            // overload.
            return includesValue != null && IsInRange(includesValue);
        }

        public bool IsInRange(string value)
        {
            ValidationResult isValidResult;
            record.GetIsValid(value, context, out isValidResult);
            // Only these three results count as out of range, so a string rejected for another
            // reason still reports true.
            return isValidResult != ValidationResult.RestrictedUpperLimit && isValidResult != ValidationResult.MoreBytesThanCapacity && isValidResult != ValidationResult.RestrictedLowerLimit;
        }

        public double Maximum
        {
            // The limit is a byte count, not a character count, returned as a double to fit
            // IRangeLimited.
            get { return record.MaxBytes; }
        }

        public double Minimum
        {
            // The lower bound is fixed at zero bytes and does not depend on the record or the
            // context.
            get { return 0; }
        }

        #endregion



        protected virtual void LogValueBeingValidated(string value)
        {
            // By default the string is written to the trace as is.
            Tracer.TraceBusinessTask("Validating values - {0}", value);
        }
    }
}
