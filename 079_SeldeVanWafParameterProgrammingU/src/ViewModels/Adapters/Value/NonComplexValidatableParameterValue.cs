/*
 * Shared base for numeric and string adapters. It keeps the domain source, caches the result of
 * the range check in isInRange, and reports validation text through IDataErrorInfo for the Value
 * property. Subclasses clear the cache whenever they write or reread a value. The source's
 * ValueChanged event clears it too.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    internal abstract class NonComplexValidatableParameterValue<T, U> : ParameterValue, IDataErrorInfo 
        where T : class, IValue, IRangeLimited<U>
    {
        /// <summary>
        /// Null means the range check must be redone on the next IsInRange call. Subclasses reset
        /// it to null after any write or reread.
        /// </summary>
        protected bool? isInRange;
        protected readonly T Source;

        public abstract U Value { get; set; }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods"), 
        SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public string this[string property]
        {
            get
            {
                // Only the Value property carries a validation message; every other property name
                // reports no error.
                switch (property)
                {
                    case "Value":
                        return Error;
            
                    default:
                        return string.Empty;
                }
            }
        }

        public string Error { get; protected set; }

        protected NonComplexValidatableParameterValue(T source)
        {
            Source = source;
            // An out-of-range starting value is flagged immediately. A source without a value is
            // never flagged here.
            Error = source.HasValue && !source.IsInRange()? "Not valid" : string.Empty;
            // Any change on the domain side invalidates the cached range result, so the next
            // IsInRange call asks the source again.
            source.ValueChanged += (sender, args) => { isInRange = null; };
        }

        public bool IsInRange()
        {
            try
            {
                if (isInRange.HasValue)
                {
                    return isInRange.Value;
                }
                // A missing source or a source without a value counts as in range. Otherwise the
                // adapter's current Value is checked against the source's limits.
                isInRange = Source == null ||
                           !Source.HasValue || Source.IsInRange(Value);
                return isInRange.Value;
            }
            catch (Exception e)
            {
                // Any exception from the range check is traced and reported as out of range
                // instead of propagating.
                Tracer.TraceException(e);
                return false;
            }
        }
    }
}
