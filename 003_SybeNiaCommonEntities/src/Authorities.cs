/*
 * Category list that reads and writes a Categories element made of Authority entries, handled the
 * same way AppSettings handles Setting elements.
 */
using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Runtime.Serialization;
namespace SybeNia.Common.Entities
{
	[CollectionDataContract, KnownType(typeof(Authority))]
	public class Authorities : ArrayList, IEntity
	{
		public Authority this[int index]
		{
			get { return (Authority) base[index]; }
		}

		public string RootElementName
		{
			get { return "Categories"; }
		}

		public string ToXml()
		{
			if (Count < 1) return TagUtils.Empty(RootElementName);

			var sb = new StringBuilder();

			sb.Append(TagUtils.Start(RootElementName));

			foreach (Authority element in this)
			{
				sb.Append(element.ToXml());
			}

			sb.Append(TagUtils.End(RootElementName));

			return sb.ToString();
		}


		public void Fill(string xml)
		{
			// Clearing first means a null or blank string leaves the list empty, and a second call
			// replaces the contents instead of appending.
			Clear();

			if ((xml == null) || (xml.Trim() == ""))
			{
				return;
			}

			var doc = new XmlDocument();
			doc.XmlResolver = null;

			doc.LoadXml(xml);

			// Category elements are taken from any depth, and each is parsed again from its own
			// outer XML.
			XmlNodeList nl = doc.GetElementsByTagName(new Authority().RootElementName);

			// nl contiene mis n Authority
			foreach (XmlNode node in nl)
			{
				Add(new Authority(node.OuterXml));
			}
		}
	}
}
