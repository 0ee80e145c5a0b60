/*
 * Holds an enumeration value with its caption, caption reference, identifier and enum value code,
 * and compares by all of them.
 */
namespace SeldeVan.Waf.Common.ValueRecord
{
    public class EnumRecord : ValueRecord, IEnumRecord
    {
        protected EnumRecord()
        {
        }

        public EnumRecord(string caption, long captionRef, string identifier, long value, long enumValueCode)
        {
            Caption = caption;
            CaptionRef = captionRef;
            Identifier = identifier;
            Value = value;
            EnumValueCode = enumValueCode;
        }

        public virtual string Caption { get; private set; }

        public virtual long CaptionRef { get; private set; }

        public virtual string Identifier { get; private set; }

        public virtual long Value { get; private set; }

        public virtual long EnumValueCode { get; private set; }

        public override string ToString()
        {
            return !string.IsNullOrEmpty(Caption) ? Caption : !string.IsNullOrEmpty(Identifier) ? Identifier : Value.ToString();
        }

        public override bool Equals(object obj)
        {
            var other = obj as EnumRecord;
            return other != null && other.GetType() == GetType()
                   && string.Equals(Caption, other.Caption) && CaptionRef == other.CaptionRef
                   && string.Equals(Identifier, other.Identifier) && Value == other.Value
                   && EnumValueCode == other.EnumValueCode;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = Caption != null ? Caption.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ CaptionRef.GetHashCode();
                hashCode = (hashCode * 397) ^ (Identifier != null ? Identifier.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Value.GetHashCode();
                return (hashCode * 397) ^ EnumValueCode.GetHashCode();
            }
        }
    }
}
