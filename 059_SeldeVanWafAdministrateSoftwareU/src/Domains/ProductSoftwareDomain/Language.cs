/*
 * Observable display language made of a code and a large-size flag. Value equality and hashing use
 * both fields, so the same code in normal and large size gives two distinct languages.
 */
using System;
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class Language : ObservableObject, IEquatable<Language>
    {
        private string code;
        private bool isLargeSize;
        /// <summary>
        /// Static string shared by all callers and settable by any of them. Nothing in this class
        /// reads it.
        /// </summary>
        public static string Empty { get; set; }

        public string Code
        {
            get { return code; }
            set
            {
                if (code==value)
                {
                    return;
                }
                code = value;
                this.RaisePropertyChanged(() => this.Code);
            }
        }

        public bool IsLargeSize
        {
            get { return isLargeSize; }
            set
            {
                if (isLargeSize == value)
                {
                    return;
                }
                isLargeSize = value;
                this.RaisePropertyChanged(() => this.IsLargeSize);
            }
        }

        /// <summary>
        /// Always the inverse of IsLargeSize. The IsLargeSize setter does not announce this
        /// property, so a binding to it is not refreshed when the flag changes.
        /// </summary>
        public bool IsNormalSize
        {
            get
            {
                return !isLargeSize;
            }
        }

        /// <summary>
        /// Compares the code ordinally (two nulls are equal) and the size flag. The caller must
        /// pass a non-null Language; the object overload and the operators check for null before
        /// reaching here.
        /// </summary>
        public bool Equals(Language other)
        {
            return string.Equals(code, other.code) && isLargeSize.Equals(other.isLargeSize);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if (ReferenceEquals(this, obj)) return true;
            // Uses the runtime type of this instance, so only objects of exactly the same class
            // compare equal.
            if (obj.GetType() != GetType()) return false;
            return Equals((Language)obj);
        }

        public override int GetHashCode()
        {
            unchecked 
            {
                // Combines the code hash and the flag hash with 397, consistent with Equals.
                // Overflow wraps inside unchecked.
                return ((code != null ? code.GetHashCode() : 0) * 397) ^ isLargeSize.GetHashCode();
            }
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="l1">The l1.</param>
        /// <param name="l2">The l2.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(Language l1, Language l2)
        {
            // The static object.Equals returns true for two nulls and false for one null;
            // otherwise it calls the Equals(object) override.
            return Equals(l1, l2);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="l1">The l1.</param>
        /// <param name="l2">The l2.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(Language l1, Language l2)
        {
            return !(l1 == l2);
        }
    }
}
