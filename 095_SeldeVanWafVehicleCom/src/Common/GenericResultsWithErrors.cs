/*
 * Holds a list of results together with a typed list of errors, and guarantees that the error list
 * is never null. Equality compares results and errors element by element, in order. The IErrors
 * view returns a new read-only copy cast to Exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom.Common
{
    public abstract class GenericResultsWithErrors<TResultType, TExceptionType> : GenericResults<TResultType>, IErrors
        where TExceptionType : Exception
    {
        protected List<TExceptionType> errors;

        protected GenericResultsWithErrors(List<TResultType> results) : base(results)
        {
            errors = new List<TExceptionType>();
        }

        protected GenericResultsWithErrors(List<TResultType> results, List<TExceptionType> errors) : base(results)
        {
            // A null errors argument is replaced by an empty list. Any other list is kept by
            // reference, so the caller's later changes show up here.
            if (errors == null)
            {
                this.errors = new List<TExceptionType>();
                return;
            }
            this.errors = errors;
        }

        public void ClearErrors()
        {
            errors = new List<TExceptionType>();
        }

        public override bool Equals(object other)
        {
            return Equals(other as GenericResultsWithErrors<TResultType, TExceptionType>);
        }

        public bool Equals(GenericResultsWithErrors<TResultType, TExceptionType> other)
        {
            if (other == null) return false;

            // SequenceEqual is order-sensitive and uses each element's Equals.
            return list.SequenceEqual(other.list) && errors.SequenceEqual(other.errors);
        }

        /// <summary>
        /// This wraps the live list. ClearErrors swaps in a new list, so a view taken earlier keeps
        /// the old errors.
        /// </summary>
        public ReadOnlyCollection<TExceptionType> Errors { get { return errors.AsReadOnly(); } }
        
        ReadOnlyCollection<Exception> IErrors.Errors
        {
            get { return errors.Cast<Exception>().ToList().AsReadOnly(); }
        }
    }
}
