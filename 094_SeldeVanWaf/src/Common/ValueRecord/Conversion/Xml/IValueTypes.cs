/*
 * What ValueRecordConverter reads from a value element of the generic value schema
 * (http://esw.torronix.com/value/1_0), whichever document (Value or TEA2+ Parameter) holds it.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SeldeVan.Waf.Common.ValueRecord.Conversion.Xml
{
    public interface IBooleanValueType
    {
        bool Value { get; }
    }

    public interface IStringValueType
    {
        string Value { get; }
    }

    public interface IEnumValueType
    {
        string Value { get; }

        Generic.DataIdentifierType Identifier { get; }
    }

    public interface IScalarValueType
    {
        string unit { get; }

        string unitGlobalDataRef { get; }

        string Value { get; }
    }

    /// <summary>XmlSerializer round trip of the value documents.</summary>
    public static class XmlDocumentSerializer
    {
        public static string Serialize(object document, Encoding encoding)
        {
            var serializer = new XmlSerializer(document.GetType());
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream, encoding))
                {
                    serializer.Serialize(writer, document);
                }

                return encoding.GetString(stream.ToArray()).TrimStart('\uFEFF');
            }
        }

        public static T Deserialize<T>(string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
