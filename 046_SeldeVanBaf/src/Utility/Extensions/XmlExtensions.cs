/*
 * XmlSerializer-based conversion between objects and XML text, files and XmlElement nodes. The
 * XmlElement helpers round-trip through text. ConvertToXmlElement serializes to a string, parses
 * it with LINQ to XML and reads it into a new XmlDocument. ConvertToObject takes the element's
 * OuterXml and deserializes that string. Serializing uses the object's runtime type and
 * deserializing uses the requested type, so both must agree on the root element.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SeldeVan.Baf.Utility.Extensions
{
    public static class XmlExtensions
    {
        #region Serialization

        private static readonly ConcurrentDictionary<string, XmlSerializer> SerializerCache =
            new ConcurrentDictionary<string, XmlSerializer>();

        public static string SerializeToXml(this object obj, params Type[] extraTypes)
        {
            // extraTypes lets members declared as a base type hold derived instances. A null obj
            // throws NullReferenceException here at GetType.
            var serializer = extraTypes == null || extraTypes.Length == 0
                ? new XmlSerializer(obj.GetType())
                : SerializerCache.GetOrAdd(
                    obj.GetType().AssemblyQualifiedName + "|" +
                    string.Join("|", Array.ConvertAll(extraTypes, t => t.AssemblyQualifiedName)),
                    k => new XmlSerializer(obj.GetType(), extraTypes));
            var sw = new StringWriter();
            try
            {
                serializer.Serialize(sw, obj);
                return sw.ToString();
            }
            finally
            {
                sw.Dispose();
            }
        }

        public static void SerializeXmlFile(this object obj, string filePath)
        {
            var serializer = new XmlSerializer(obj.GetType());
            // This StreamWriter constructor overwrites an existing file rather than appending to
            // it.
            using (var sWriter = new StreamWriter(filePath))
            {
                serializer.Serialize(sWriter, obj);
            }
        }

        public static T DeserializeXmlFile<T>(this string filePath)
        {
            var serializer = new XmlSerializer(typeof (T));
            // FileMode.Open needs an existing file, so a missing path throws FileNotFoundException
            // before any XML is read.
            using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (T) serializer.Deserialize(fs);
            }
        }

        public static T DeserializeFromXml<T>(this string data)
        {
            var serializer = new XmlSerializer(typeof (T));
            using (var sr = new StringReader(data))
            {
                return (T) serializer.Deserialize(sr);
            }
        }


        public static object DeserializeFromXml(this string data, Type type)
        {
            using (var sr = new StringReader(data))
            {
                var serializer = new XmlSerializer(type);
                return serializer.Deserialize(sr);
            }
        }
        #endregion

        public static XmlElement ConvertToXmlElement(this object obj)
        {
            var xml = obj.SerializeToXml();
            var element = XElement.Parse(xml);
            return ConvertToXmlElement(element);
        }
        public static XmlElement ConvertToXmlElement(this XElement element)
        {
            var doc = new XmlDocument();
            return (XmlElement)doc.ReadNode(element.CreateReader());
        }
        public static object ConvertToObject(this XmlElement xmlElement, Type returnType)
        {
            var strXml = xmlElement.OuterXml;
            return strXml.DeserializeFromXml(returnType);
        }
        public static T ConvertToObject<T>(this XmlElement xmlElement)
        {
            return (T)xmlElement.ConvertToObject(typeof(T));
        }
    }
}
