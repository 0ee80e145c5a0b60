/*
 * Holds value XML that has no record type of its own; ValueRecordConverter.ToXml writes it back unchanged.
 */
namespace SeldeVan.Waf.Common.ValueRecord
{
    public class RawXmlRecord : ValueRecord, IRawXmlRecord
    {
        protected RawXmlRecord()
        {
        }

        public RawXmlRecord(string rawXml)
        {
            RawXml = rawXml;
        }

        public virtual string RawXml { get; private set; }

        public override string ToString()
        {
            return RawXml;
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && string.Equals(((RawXmlRecord)obj).RawXml, RawXml);
        }

        public override int GetHashCode()
        {
            return RawXml == null ? 0 : RawXml.GetHashCode();
        }
    }
}
