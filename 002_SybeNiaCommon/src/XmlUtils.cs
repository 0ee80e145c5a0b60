/*
 * Escapes and unescapes a fixed set of XML-special characters as numeric character references. It
 * also pulls a named element out of an XML string with a forward-only reader. It converts objects
 * to and from XML with XmlSerializer.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Globalization;

namespace SybeNia.Common
{
	public static class XmlUtils
	{	
		/// <summary>
		/// Each character becomes "&amp;#" plus its decimal code, so "&lt;" becomes "&amp;#60;".
		/// '&amp;' is replaced first so the references added later are not escaped again.
		/// </summary>
		public static string XMLValueEncode(string sTmp)
		{
			int[] Chars = {
				(int)'&', 
                (int)'<', 
                (int)'>', 
                (int)'"', 
                (int)'=', 
                (int)'\''
			};
			for (int i = 0; i < Chars.Length; i++)
			{
				sTmp = sTmp.Replace(
					// Replace this
					((char)Chars[i]).ToString(CultureInfo.InvariantCulture), 
					// With this
					"&#" + Chars[i] + ";"
					);
			}
			return sTmp;
		}
		
		public static string XMLValueDecode(string sTmp)
		{
			int[] Chars = {
				(int)'&', 
                (int)'<', 
                (int)'>', 
                (int)'"', 
                (int)'=', 
                (int)'\''
			};
			// Running in reverse order decodes '&' last, so "&#38;#60;" yields "&#60;" rather than
			// "<".
			for (int i = Chars.Length - 1; i >= 0; i--)
			{
				sTmp = sTmp.Replace(
					// Replace this
					"&#" + Chars[i] + ";",
					// With this
					((char)Chars[i]).ToString(CultureInfo.InvariantCulture)
					);
			}
			return sTmp;
		}
		
		public static string Extract(string xml, string tagToFind)
		{
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(new StringReader(xml));
				reader.XmlResolver = null;
				// Returns the first element in document order whose name matches exactly,
				// including any prefix. Returns null if no element matches.
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && reader.Name == tagToFind)
					{
						return reader.ReadOuterXml();
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return null;
		}
		
		public static string ExtractInner(string xml, string tagToFind)
		{
			XmlTextReader reader = null;
			try
			{
				reader = new XmlTextReader(new StringReader(xml));
				reader.XmlResolver = null;
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Element && reader.Name == tagToFind)
					{
						// Gives only the element's content, without its own start and end tags.
						return reader.ReadInnerXml();
					}
				}
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
			}
			return null;
		}

		public static T Deserialize<T>(string xml)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			using (StringReader reader = new StringReader(xml))
			{
				return (T)serializer.Deserialize(reader);
			}
		}

		public static string Serialize<T>(T obj)
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// An empty prefix and namespace pair stops the default xsi and xsd namespace
			// declarations from being written.
			ns.Add("", "");
			XmlSerializer serializer = new XmlSerializer(typeof(T));
			StringBuilder sb = new StringBuilder();
			// No XML declaration is written, so the output starts at the root element.
			using (XmlWriter xmlWriter = XmlWriter.Create(sb,
				new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				serializer.Serialize(xmlWriter, obj, ns);
			}
			return sb.ToString();
		}
	}
}
