using System.IO;
using System.Xml.Serialization;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    /// <summary>
    /// Reads and writes an XML file as <typeparamref name="T"/> (created through Singleton).
    /// </summary>
    public class CollectorXmlSerializer<T> : ICollectorXmlSerializer<T>
    {
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(T));

        private CollectorXmlSerializer()
        {
        }

        public T DeserializeByPath(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (T)_serializer.Deserialize(stream);
            }
        }

        public void Serialize(T value, string path)
        {
            using (var stream = File.Create(path))
            {
                _serializer.Serialize(stream, value);
            }
        }
    }
}
