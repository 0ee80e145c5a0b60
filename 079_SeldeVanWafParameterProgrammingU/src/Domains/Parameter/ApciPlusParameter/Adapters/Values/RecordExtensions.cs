/*
 * Extension methods that read limits and validate values through a parameter context, and switch
 * to the record's metadata when the context-based call fails. Each method tries the context first,
 * but only when a context is given. A fixed set of exception types is caught and traced as
 * warnings, after which the metadata call supplies the answer. Exceptions of any other type still
 * reach the caller.
 */
using System;

using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Architecture.ValueRecord;

using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    /// <summary>
    /// Provides extensions to fetch measurements from <see cref="ParameterContext"/> by falling back
    /// on <see cref="IValueRecord.MetaData"/> whenever configuration is missing.
    /// </summary>
    internal static class RecordExtensions
    {
        public static double GetMaxValue(this IScalarRecord record, ParameterContext context)
        {
            // A null context skips the try block entirely and goes straight to the metadata value.
            if (context != null)
            {
                try
                {
                    // A successful context lookup returns at once, so the metadata maximum is used
                    // only after one of the caught failures or when no context is given.
                    return record.CurrentMaxValue(context);
                }
                catch (InvalidOperationException)
                {
                    // Each catch only traces a warning; control then leaves the if block and
                    // reaches the metadata return below.
                    Tracer.TraceWarning("Error trying to fetch Maximum from context. Will fallback to metadata.");
                }
                catch (Torronix.ApciPlus.Error.PhysicalDimensionDoesNotMatchException)
                {
                    Tracer.TraceWarning("Error trying to fetch Maximum from context. Will fallback to metadata.");
                }
                catch (NullReferenceException)
                {
                    Tracer.TraceWarning("Error trying to fetch Maximum from context, possibly due to a bug in APCI+. Will fallback to metadata.");
                }
                catch (Torronix.ApciPlus.Error.InvalidParameterRecordTypeInRelationException)
                {
                    Tracer.TraceWarning("Error trying to fetch Maximum from context. Will fallback to metadata.");
                }
            }

            // The static maximum from the record's metadata, independent of any context.
            return record.MaxValue;
        }

        public static double GetMinValue(this IScalarRecord record, ParameterContext context)
        {
            // Same shape as GetMaxValue: context first, metadata when the context is missing or
            // one of the listed exceptions occurs.
            if (context != null)
            {
                try
                {
                    return record.CurrentMinValue(context);
                }
                catch (InvalidOperationException)
                {
                    Tracer.TraceWarning("Error trying to fetch Minimum from context. Will fallback to metadata.");
                }
                catch (Torronix.ApciPlus.Error.PhysicalDimensionDoesNotMatchException)
                {
                    Tracer.TraceWarning("Error trying to fetch Minimum from context. Will fallback to metadata.");
                }
                catch (NullReferenceException)
                {
                    Tracer.TraceWarning("Error trying to fetch Minimum from context, possibly due to a bug in APCI+. Will fallback to metadata.");
                }
                catch (Torronix.ApciPlus.Error.InvalidParameterRecordTypeInRelationException)
                {
                    Tracer.TraceWarning("Error trying to fetch Minimum from context. Will fallback to metadata.");
                }
            }

            // The static minimum from the record's metadata.
            return record.MinValue;
        }

        /// <summary>
        /// Callers pass double, DateTime and string values, which convert to PrimitiveValue. Unlike
        /// the limit methods, this one does not catch
        /// InvalidParameterRecordTypeInRelationException, so that exception propagates from a
        /// context-based check.
        /// </summary>
        public static bool GetIsValid(this IPrimitiveRecord record, PrimitiveValue value, ParameterContext context, out ValidationResult result)
        {
            if (context != null)
            {
                try
                {
                    // If this call throws, result is not assigned here; the metadata call below
                    // assigns it, so callers always get the result from whichever check finished.
                    return record.IsValid(value, context, out result);
                }
                catch (InvalidOperationException)
                {
                    Tracer.TraceWarning("Error trying to validate value using context. Will fallback to metadata validation.");
                }
                catch (Torronix.ApciPlus.Error.PhysicalDimensionDoesNotMatchException)
                {
                    Tracer.TraceWarning("Error trying to validate value using context. Will fallback to metadata validation.");
                }
                catch (NullReferenceException)
                {
                    Tracer.TraceWarning("Error trying to fetch IsValid from context, possibly due to a bug in APCI+. Will fallback to metadata.");
                }
            }

            // Runs with no context, both as the fallback and when no context was supplied.
            return record.IsValid(value, out result);
        }

        public static bool GetIsValid(this IPrimitiveRecord record, PrimitiveValue value, ParameterContext context)
        {
            ValidationResult result;            
            // Same check with the detailed result thrown away, for callers that need only the
            // boolean.
            return GetIsValid(record,value,context, out result);
        }
    }
}
