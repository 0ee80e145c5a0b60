/*
 * Turns a Protocol into one line of XML and back. Line breaks inside values are written as
 * character references, so a message never spans more than one line on the socket.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Schema
{
    public static class ProtocolExtensions
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Protocol));

        public static string Serialize(this Protocol protocol)
        {
            var settings = new XmlWriterSettings
            {
                OmitXmlDeclaration = true,
                Indent = false,
                NewLineHandling = NewLineHandling.Entitize,
                Encoding = new UTF8Encoding(false)
            };
            var namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            var builder = new StringBuilder();
            using (var writer = XmlWriter.Create(builder, settings))
            {
                Serializer.Serialize(writer, protocol, namespaces);
            }

            return builder.ToString();
        }

        public static Protocol Deserialize(this string line)
        {
            using (var reader = new StringReader(line))
            {
                return (Protocol)Serializer.Deserialize(reader);
            }
        }
    }
}
