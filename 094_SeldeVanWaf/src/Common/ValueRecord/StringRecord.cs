/*
 * Holds a single text value and compares by it. Two records are equal only when their runtime
 * types match and their strings are ordinally equal, with two nulls counting as equal. A null
 * value hashes to 0, and ToString then returns null.
 */
using System;
using System.Xml.Serialization;

namespace SeldeVan.Waf.Common.ValueRecord
{
#pragma warning disable RCS1046
    public class StringRecord : ValueRecord, IStringRecord
#pragma warning restore RCS1046
    {
        protected StringRecord()
        {
        }

        public StringRecord(string value)
        {
            Value = value;
        }

        public virtual string Value
        {
            get;
            private set;
        }

        public override string ToString()
        {
            return Value;
        }

        protected bool Equals(StringRecord other)
        {
            return string.Equals(Value, other.Value);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            // This cast is only reached after the null, reference and exact-type checks above, so
            // it cannot fail.
            return Equals((StringRecord) obj);
        }

        public override int GetHashCode()
        {
            return (Value == null ? 0 : Value.GetHashCode());
        }
    }
}
