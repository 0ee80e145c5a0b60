using System.IO;
using System.Xml.Serialization;

namespace SeldeVan.Installer.HelperClasses
{
    /// <summary>
    /// Reads an object of type T from XML (null when the stream is missing).
    /// </summary>
    public static class XmlManager<T> where T : class
    {
        public static T FromStream(Stream stream)
        {
            if (stream == null)
            {
                return null;
            }

            using (stream)
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static T FromFile(string path)
        {
            return FromStream(File.OpenRead(path));
        }
    }
}
