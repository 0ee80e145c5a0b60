/*
 * Holds a single true/false value and compares by it.
 */
namespace SeldeVan.Waf.Common.ValueRecord
{
    public class BooleanRecord : ValueRecord, IBooleanRecord
    {
        protected BooleanRecord()
        {
        }

        public BooleanRecord(bool value)
        {
            Value = value;
        }

        public virtual bool Value
        {
            get;
            private set;
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && ((BooleanRecord)obj).Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
