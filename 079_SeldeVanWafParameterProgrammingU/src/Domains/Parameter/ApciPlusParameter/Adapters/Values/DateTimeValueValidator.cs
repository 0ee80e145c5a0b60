/*
 * Checks DateTime values against a date-time record, using the parameter context when one is given
 * and the record's own metadata otherwise. Both IsValid and Validate go through one helper. That
 * helper traces the value, runs the context-aware check from RecordExtensions, and returns the
 * detailed ValidationResult. Validate turns any result other than Ok into an exception.
 */
using System;

using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Architecture.ValueRecord;

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    internal sealed class DateTimeValueValidator : IValidatable<DateTime>
    {
        private readonly IDateTimeRecord record;
        private readonly ParameterContext context;

        public DateTimeValueValidator(IDateTimeRecord record)
            : this(record, null)
        {
        }

        public DateTimeValueValidator(IDateTimeRecord record, ParameterContext context)
        {
            if (record == null) { throw new ArgumentNullException("record"); }

            this.record = record;
            // A null context is allowed, and it makes every check use the record's metadata only.
            this.context = context;
        }

        #region IValidatable<DateTime> Members

        public bool IsValid(DateTime value)
        {
            // Success is judged by the detailed result being Ok, not by the boolean the record
            // returns.
            return GetValidationResult(value) == ValidationResult.Ok;
        }

        public bool IsValid(object value)
        {
            // Any value that is not a boxed DateTime, including null, is treated as invalid
            // without tracing.
            return value is DateTime && IsValid((DateTime)value);
        }

        public void Validate(DateTime value)
        {
            var result = GetValidationResult(value);
            if (result != ValidationResult.Ok)
            {
                // The exception carries the result name, such as the limit that was hit.
                throw new ValueValidationFailedException(value, result.ToString());
            }
        }    
        #endregion

        private ValidationResult GetValidationResult(DateTime value)
        {
            Tracer.TraceBusinessTask("Validating values - {0}", value);
            ValidationResult result;
            // The boolean is used only for the trace line; callers see the ValidationResult.
            var isValidResult = record.GetIsValid(value, context, out result);
            Tracer.TraceBusinessTask("Values validated - {0}", isValidResult ? "OK" : "NOK");

            return result;
        }

        public bool HasContext
        {
            get { return context != null; }
        }
    }
}
