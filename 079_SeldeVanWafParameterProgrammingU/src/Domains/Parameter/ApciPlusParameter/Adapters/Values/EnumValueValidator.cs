/*
 * Checks integer enum values against an enum record and traces each check before and after. When a
 * context is present the record validates against it, and otherwise it validates without one.
 * Validate throws with the detailed result text on failure, while IsValid only reports success or
 * failure.
 */
using System;

using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Architecture.ValueRecord;

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class EnumValueValidator : IValidatable<int>
    {
        private readonly IEnumRecord record;
        private readonly ParameterContext context;

        public EnumValueValidator(IEnumRecord record)
            : this(record, null)
        {
        }

        public EnumValueValidator(IEnumRecord record, ParameterContext context)
        {
            if (record == null) { throw new ArgumentNullException("record"); }

            this.record = record;
            this.context = context;
        }

        #region IValidatable<int> Members

        public bool IsValid(int value)
        {
            Tracer.TraceBusinessTask("Validating values - {0}", value);
            ValidationResult validationResult;
            // Unlike the other validators, this calls the record directly, so exceptions thrown
            // during context-based validation propagate to the caller instead of falling back to
            // metadata.
            var isValid = HasContext ? record.IsValid(value, context, out validationResult) : record.IsValid(value, out validationResult);
            Tracer.TraceBusinessTask("Values validated - {0}", isValid ? "OK" : "NOK");
            return isValid;
        }

        public bool IsValid(object value)
        {
            // Only a boxed int passes the type test, so null, enum-typed boxes or other numeric
            // types return false.
            return (value is int && IsValid((int)value));
        }

        public void Validate(int value)
        {
            Tracer.TraceBusinessTask("Validating values - {0}", value);
            ValidationResult validationResult;
            // Repeats the check from IsValid so that the detailed validationResult is available
            // for the exception message.
            var isValid = HasContext ? record.IsValid(value, context, out validationResult) : record.IsValid(value, out validationResult);
            Tracer.TraceBusinessTask("Values validated - {0}", isValid ? "OK" : "NOK");
            if (!isValid)
            {
                // The exception holds the rejected integer and the name of the result returned by
                // the record.
                throw new ValueValidationFailedException(value, validationResult.ToString());
            }
        }
        #endregion

        public bool HasContext
        {
            get { return context != null; }
        }
    }
}
