/*
 * Compares parameter values for equality and hashing. Every typed overload funnels into the IValue
 * overload. Array and struct values are compared element by element, recursing back into that same
 * overload. Scalars compare their Value objects. Nulls and values without a value are settled
 * before any Value is read.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// One instance serves as the comparer for every value interface, so collections of any value
    /// kind can share the same equality rules.
    /// </summary>
    internal sealed class ValueEqualityComparer : IEqualityComparer<IValue>, IEqualityComparer<INumericValue>, IEqualityComparer<IStringValue>, IEqualityComparer<IEnumValue>, IEqualityComparer<IBooleanValue>, IEqualityComparer<IArrayValue>, IEqualityComparer<IStructValue>, IEqualityComparer<IDateTimeValue>
    {
        public bool Equals(IValue x, IValue y)
        {
            // When x is an array but y is not, the cast gives null and the array overload returns
            // false.
            var arrayValueX = x as IArrayValue;

            if (arrayValueX != null)
            {
                return this.Equals(arrayValueX, y as IArrayValue);
            }

            var structValueX = x as IStructValue;
            
            if (structValueX != null)
            {
                return this.Equals(structValueX, y as IStructValue);
            }

            bool result;
            
            // Handles null before HasValue is read, so a null argument never dereferences.
            if (AnyIsNull(x, y, out result))
            {
                return result;
            }

            // Two values that both lack a value are equal. A value that lacks one never equals a
            // value that has one.
            if (AnyHasNoValue(x, y, out result))
            {
                return result;
            }
            
            return x.Value.Equals(y.Value);
        }
        
        /// <summary>
        /// Containers are checked first so their hash matches the element-wise equality used in
        /// Equals.
        /// </summary>
        public int GetHashCode(IValue obj)
        {
            var arrayValue = obj as IArrayValue;
            
            if (arrayValue != null)
            {
                return this.GetHashCode(arrayValue);
            }

            var structValue = obj as IStructValue;
            
            if (structValue != null)
            {
                return this.GetHashCode(structValue);
            }
            
            // Values without a value all hash to 0, which matches AnyHasNoValue treating them as
            // equal.
            if (!obj.HasValue)
            {
                return 0;
            }

            return obj.Value.GetHashCode();
        }
        
        /// <summary>
        /// The scalar overloads only cast, so every path shares one set of null, HasValue and
        /// recursion rules.
        /// </summary>
        public bool Equals(INumericValue x, INumericValue y)
        {
            return this.Equals((IValue)x, (IValue)y);
        }

        public int GetHashCode(INumericValue obj)
        {
            return this.GetHashCode((IValue)obj);
        }
        
        public bool Equals(IStringValue x, IStringValue y)
        {
            return this.Equals((IValue)x, (IValue)y);
        }
        
        public int GetHashCode(IStringValue obj)
        {
            return this.GetHashCode((IValue)obj);
        }
        
        public bool Equals(IEnumValue x, IEnumValue y)
        {
            return this.Equals((IValue)x, (IValue)y);
        }
        
        public int GetHashCode(IEnumValue obj)
        {
            return this.GetHashCode((IValue)obj);
        }
        
        public bool Equals(IBooleanValue x, IBooleanValue y)
        {
            return this.Equals((IValue)x, (IValue)y);
        }
        
        public int GetHashCode(IBooleanValue obj)
        {
            return this.GetHashCode((IValue)obj);
        }
        
        public bool Equals(IDateTimeValue x, IDateTimeValue y)
        {
            return this.Equals((IValue)x, (IValue)y);
        }
        
        public int GetHashCode(IDateTimeValue obj)
        {
            return this.GetHashCode((IValue)obj);
        }

        public bool Equals(IArrayValue x, IArrayValue y)
        {
            bool result;

            if (AnyIsNull(x, y, out result))
            {
                return result;
            }

            if (AnyHasNoValue(x, y, out result))
            {
                return result;
            }

            // The sequences are materialized so ListEquals can check counts and index into y.
            var xValues = x.Value.ToList();
            var yValues = y.Value.ToList();

            return this.ListEquals(xValues, yValues);
        }
        
        public int GetHashCode(IArrayValue obj)
        {
            if (!obj.HasValue)
            {
                return 0;
            }

            var values = obj.Value.ToList();

            return this.GetListHashCode(obj, values);
        }
        
        public bool Equals(IStructValue x, IStructValue y)
        {
            bool result;

            if (AnyIsNull(x, y, out result))
            {
                return result;
            }

            if (AnyHasNoValue(x, y, out result))
            {
                return result;
            }

            // Struct members are compared by their values in position order. Member identity
            // beyond its Value is not part of equality.
            var xValues = x.Value.Select(v => v.Value).ToList();
            var yValues = y.Value.Select(v => v.Value).ToList();

            return this.ListEquals(xValues, yValues);
        }
        
        public int GetHashCode(IStructValue obj)
        {
            if (!obj.HasValue)
            {
                return 0;
            }

            var values = obj.Value.Select(v => v.Value).ToList();

            return this.GetListHashCode(obj, values);
        }

        /// <summary>
        /// XOR of the element hashes does not depend on order. It stays consistent with the
        /// order-sensitive ListEquals because equal lists always produce equal hashes. For example,
        /// elements hashing to 5 and 3 give 6 in either order.
        /// </summary>
        private int GetListHashCode(IValue obj, IList<IValue> values)
        {
            if (values.Count == 0)
            {
                return 0;
            }

            var hashCode = 0;

            foreach (var value in values)
            {
                hashCode ^= this.GetHashCode(value);
            }

            return hashCode;
        }

        private bool ListEquals(IList<IValue> xValues, IList<IValue> yValues)
        {
            // Lists with different lengths are unequal before any element is compared.
            if (xValues.Count != yValues.Count)
            {
                return false;
            }

            // True when no index holds a pair of unequal elements. Each pair is compared
            // recursively, so nested arrays and structs are compared in depth.
            return !xValues.Where((value, i) => !this.Equals(value, yValues[i])).Any();
        }

        private static bool AnyIsNull(IValue x, IValue y, out bool result)
        {
            // The result only matters when this returns true. With both arguments null it is true;
            // with exactly one null it is false.
            result = x == null && y == null || x != null && y != null;

            return x == null || y == null;
        }

        private static bool AnyHasNoValue(IValue x, IValue y, out bool result)
        {
            // Read after AnyIsNull has ruled out null. Both true or both false sets result to
            // true, but the method reports true whenever either side lacks a value.
            var xHasValue = x.HasValue;
            var yHasValue = y.HasValue;

            result = xHasValue == yHasValue;

            return !xHasValue || !yHasValue;
        }
    }
}
