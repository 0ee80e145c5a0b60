using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SeldeVan.Installer.HelperClasses
{
    public static class FidoCountController
    {
        private const string Filename = "FidoCounter.xml";

        private static string FidoFolder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Fido.Agent");
            }
        }
        private static string CountFilename
        {
            get
            {
                return Path.Combine(FidoFolder, Filename);
            }
        }

        /// <summary>
        /// Verify the Fido Counter and remove the counter if it is greater than 1
        /// </summary>
        /// <returns></returns>
        public static bool VerifyFIDOCounter()
        {
            // Read counter file
            try
            {
                var count = GetCountFromFile(CountFilename);

                if (count.Count > 1)
                {
                    count.Count--;
                    WriteCountToFile(CountFilename, count);
                    return true;
                }
            }
            catch
            {
                // Ignore any and all exceptions.
                return false;
            }

            return false;
        }

        private static InstanceCountStorage GetCountFromFile(string filename)
        {
            using (StreamReader reader = new StreamReader(filename))
            {
                return InstanceCountStorage.FromXml(reader.ReadToEnd());
            }
        }

        private static void WriteCountToFile(string filename, InstanceCountStorage count)
        {
            using (StreamWriter sw = new StreamWriter(filename))
            {
                string xml = count.ToXml();
                sw.Write(xml);
            }
        }
    }    

    public class InstanceCountStorage
    {
        public int Count { get; set; }

        public string ToXml()
        {
            var sb = new System.Text.StringBuilder();
            var writer = new StringWriter(sb);
            var serializer = new XmlSerializer(this.GetType());
            serializer.Serialize(writer, this);

            return sb.ToString();
        }

        public static InstanceCountStorage FromXml(string xml)
        {
            var deserialiser = new XmlSerializer(typeof(InstanceCountStorage));

            return (InstanceCountStorage)deserialiser.Deserialize(new XmlTextReader(new StringReader(xml)));
        }
    }
}
