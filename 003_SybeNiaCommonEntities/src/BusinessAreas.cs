using System.Collections;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace SybeNia.Common.Entities
{
	[CollectionDataContract, KnownType(typeof(BusinessArea))]
	public class BusinessAreas : ArrayList, IEntity
	{
		public BusinessAreas()
		{
		}

		public BusinessAreas(string xml)
		{
			Fill(xml);
		}

		public new BusinessArea this[int index]
		{
			get { return (BusinessArea) base[index]; }
		}

		public string RootElementName
		{
			get { return "BusinessAreas"; }
		}

		public void Fill(string xml)
		{
			Clear();

			if ((xml == null) || (xml.Trim() == ""))
			{
				return;
			}

			var doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);

			foreach (XmlNode node in doc.GetElementsByTagName(new BusinessArea().RootElementName))
			{
				Add(new BusinessArea(node.OuterXml));
			}
		}

		public string ToXml()
		{
			if (Count < 1) return TagUtils.Empty(RootElementName);

			var sb = new StringBuilder();
			sb.Append(TagUtils.Start(RootElementName));
			foreach (BusinessArea element in this)
			{
				sb.Append(element.ToXml());
			}
			sb.Append(TagUtils.End(RootElementName));
			return sb.ToString();
		}
	}
}
