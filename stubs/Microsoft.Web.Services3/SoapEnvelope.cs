// Stand-in for Microsoft.Web.Services3 (WSE 3.0): SoapEnvelope, the SOAP message as an XmlDocument that filters edit.
using System.Xml;

namespace Microsoft.Web.Services3
{
	public class SoapEnvelope : XmlDocument
	{
		public XmlElement Envelope
		{
			get { return DocumentElement; }
		}

		public string EnvelopeNamespace
		{
			get { return DocumentElement.NamespaceURI; }
		}

		public XmlElement Body
		{
			get { return Child("Body"); }
		}

		/// <summary>The soap:Header element; created in front of the Body when the message has none.</summary>
		public XmlElement Header
		{
			get
			{
				XmlElement header = Child("Header");
				if (header == null)
				{
					header = CreateElement(DocumentElement.Prefix, "Header", EnvelopeNamespace);
					DocumentElement.InsertBefore(header, DocumentElement.FirstChild);
				}
				return header;
			}
		}

		private XmlElement Child(string localName)
		{
			foreach (XmlNode node in DocumentElement.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element && node.LocalName == localName && node.NamespaceURI == EnvelopeNamespace)
				{
					return (XmlElement)node;
				}
			}
			return null;
		}
	}
}
